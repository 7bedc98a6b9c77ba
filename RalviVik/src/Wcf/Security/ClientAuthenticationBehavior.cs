/*
 * A contract behavior that adds its single ClientAuthentication inspector to each client runtime
 * it is applied to, and exposes the UserInfo it shares with that inspector. Every client that uses
 * one instance shares both objects, and the service-side and validation hooks do nothing.
 */
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel;
using RalviVik.Security;

namespace RalviVik.Wcf.Security
{
    public class ClientAuthenticationBehavior : IContractBehavior
    {
        private ClientAuthentication inspector;

        public UserInfo UserInfo { get { return userInfo; } }
        /// <summary>
        /// Field initializers run before the constructor body, so the inspector receives this
        /// instance rather than null.
        /// </summary>
        protected UserInfo userInfo = new UserInfo();

        public ClientAuthenticationBehavior(ErrorMode errorMode=ErrorMode.WcfMode)
        {
            inspector = new ClientAuthentication(userInfo, errorMode);
        }

        public void AddBindingParameters(ContractDescription contractDescription, ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, DispatchRuntime dispatchRuntime)
        {
        }

        public void Validate(ContractDescription contractDescription, ServiceEndpoint endpoint)
        {        
        }

        public void ApplyClientBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(inspector);
        }          
    }
}
