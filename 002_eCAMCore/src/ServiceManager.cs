using System;
using System.ServiceModel;
using Renralia.Services.ClientConnector;
using Renralia.WCF.Synapse.VM;

namespace eCAM.Core
{
    /// <summary>
    /// Holds the WCF client of the Synapse (infection control) service, used for registration.
    /// </summary>
    public class ServiceManager
    {
        public InfectionControlClient RestInfectionClient { get; private set; }

        /// <summary>
        /// Set by the RegisterUser completion; null while a registration is awaited.
        /// </summary>
        protected InfectionControl_DemoUserRegistration RegisterUserResponce;

        public void InitializeSynapse(IGenericMethods genericMethods)
        {
            if (string.IsNullOrEmpty(AppConfigurations.SynapseURL))
            {
                return;
            }
            var address = new EndpointAddress(AppConfigurations.SynapseURL);
            var binding = genericMethods.CreateBasicHttp(address.Uri.Scheme == Uri.UriSchemeHttps);
            RestInfectionClient = new InfectionControlClient(binding, address);
            RestInfectionClient.RegisterUserCompleted += (sender, e) =>
            {
                if (e.Error == null && !e.Cancelled)
                {
                    RegisterUserResponce = e.Result;
                }
            };
        }
    }
}
