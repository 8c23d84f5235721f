using Renralia.WCF.Synapse.VM;

namespace eCAM.Core.Models.Registration
{
    /// <summary>
    /// Copies only Message and Registered from the service result; the parameterless constructor
    /// serves deserialisation.
    /// </summary>
    public class UserRegistrationResponce
    {
        public UserRegistrationResponce()
        {

        }

        public UserRegistrationResponce(InfectionControl_DemoUserRegistration res)
        {
            Message = res.Message;
            Registered = res.Registered;
        }
        public string Message { get; set; }
        public bool Registered { get; set; }
    }
}
