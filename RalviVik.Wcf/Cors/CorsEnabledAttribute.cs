/*
 * Marks a WCF operation so that its replies carry a wildcard Access-Control-Allow-Origin header.
 * When the dispatcher is built, the attribute registers itself as that operation's parameter
 * inspector, and after each call returns it sets the header on the outgoing web response.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;

namespace RalviVik.Wcf.Cors
{
    /// <summary>
    /// Lets pages of other origins read the reply of the marked operation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CorsEnabledAttribute : Attribute, IOperationBehavior, IParameterInspector
    {
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            // Registering here makes AfterCall run after each dispatch of this operation; the
            // other behaviour hooks do nothing.
            dispatchOperation.ParameterInspectors.Add(this);
        }

        public void Validate(OperationDescription operationDescription)
        {
        }

        public object BeforeCall(string operationName, object[] inputs)
        {
            return null;
        }

        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        {
            // Without a web operation context the reply is left as it is instead of throwing.
            if (WebOperationContext.Current != null)
                WebOperationContext.Current.OutgoingResponse.Headers["Access-Control-Allow-Origin"] = "*";
        }
    }
}
