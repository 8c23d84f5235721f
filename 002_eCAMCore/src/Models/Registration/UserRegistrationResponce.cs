/*
 * Carries the message and registered flag of a registration reply. Both are either set directly or
 * copied from an InfectionControl_DemoUserRegistration object.
 */
using Renralia.WCF.Synapse.VM;

namespace eCAM.Core.Models.Registration
{
    public class UserRegistrationResponce
    {
        public UserRegistrationResponce()
        {

        }

        public UserRegistrationResponce(InfectionControl_DemoUserRegistration res)
        {
            Message = res.Messagek__BackingField;
            Registered = res.Registeredk__BackingField;
        }
        public string Message { get; set; }
        public bool Registered { get; set; }
    }
}
