/*
 * An operation behaviour and invoker, applied per method, that changes how WCF web operations are
 * described and dispatched. AddBindingParameters runs first. It gives every other operation of the
 * contract a WebInvokeAttribute whose URI template is just the operation name. For a
 * task-returning operation, it records the method and rewrites the reply type to the task's result
 * type. ApplyDispatchBehavior then installs this object as the invoker for those operations. It
 * also wraps the formatter of multi-part wrapped requests. The invoker waits for the task and
 * returns its result synchronously.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Threading.Tasks;

namespace RalviVik.Desktop.CaptureService.Service
{
    /// <summary>
    /// Lets a WCF runtime that builds web operations as Mono's does serve the contract as .NET does:
    /// a parameter goes in the POST body, not the query string (so every other operation of the contract
    /// gets its web address without a query, as it cannot change its own behaviours while they are being
    /// run), a wrapped body of several parameters is read part after part, and a task-based operation
    /// replies with the task's result, not the task. On .NET, which already does all three, it changes
    /// nothing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class WebOperationAttribute : Attribute, IOperationBehavior, IOperationInvoker
    {
        /// <summary>
        /// Set only for task-returning operations; it is also the flag that tells
        /// ApplyDispatchBehavior to take over invocation. Each method's attribute instance keeps
        /// its own value.
        /// </summary>
        private MethodInfo method;

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
            // Only the other operations are changed, never this one. A missing WebInvokeAttribute
            // is added with its defaults.
            foreach (var other in operationDescription.DeclaringContract.Operations.Where(o => o != operationDescription))
            {
                var webInvoke = other.Behaviors.Find<WebInvokeAttribute>();
                if (webInvoke == null)
                {
                    other.Behaviors.Add(webInvoke = new WebInvokeAttribute());
                }
                // Only an unset template is filled, so an explicit template stays; for example,
                // IsUpAndRunning gets the template "IsUpAndRunning", with no query part.
                if (webInvoke.UriTemplate == null)
                {
                    webInvoke.UriTemplate = other.Name;
                }
            }
            // Messages[1] is the reply; an operation with only a request message has no return
            // value to rewrite.
            var returnValue = operationDescription.Messages.Count > 1 ? operationDescription.Messages[1].Body.ReturnValue : null;
            if (returnValue != null && typeof(Task).IsAssignableFrom(returnValue.Type))
            {
                method = operationDescription.SyncMethod;
                // Task<DeviceInformation[]> becomes DeviceInformation[], and a plain Task becomes
                // void, so the reply formatter serializes the result rather than the task.
                returnValue.Type = returnValue.Type.IsGenericType ? returnValue.Type.GetGenericArguments()[0] : typeof(void);
            }
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            if (method != null)
            {
                dispatchOperation.Invoker = this;
            }
            var body = operationDescription.Messages[0].Body;
            // Only a wrapped body with two or more parts is replaced, for example
            // BeginAcquisition's device and properties; single-part bodies keep the runtime's
            // formatter.
            if (body.WrapperName != null && body.Parts.Count > 1 && dispatchOperation.Formatter != null)
            {
                dispatchOperation.Formatter = new WrappedRequestFormatter(body, dispatchOperation.Formatter);
            }
        }

        private sealed class WrappedRequestFormatter : IDispatchMessageFormatter
        {
            private readonly MessageBodyDescription body;
            private readonly IDispatchMessageFormatter replyFormatter;

            public WrappedRequestFormatter(MessageBodyDescription body, IDispatchMessageFormatter replyFormatter)
            {
                this.body = body;
                this.replyFormatter = replyFormatter;
            }

            public void DeserializeRequest(Message message, object[] parameters)
            {
                // The reader starts at the body's first element, which must be the wrapper.
                using (var reader = message.GetReaderAtBodyContents())
                {
                    reader.ReadStartElement(body.WrapperName, body.WrapperNamespace);
                    foreach (var part in body.Parts)
                    {
                        // Parts are read in the order of the description, so the message must list
                        // them in that order. Each value lands in its parameter slot through
                        // part.Index.
                        parameters[part.Index] = new DataContractSerializer(part.Type, part.Name, part.Namespace).ReadObject(reader);
                    }
                }
            }

            public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
            {
                // Replies are left to the formatter this one replaced.
                return replyFormatter.SerializeReply(messageVersion, parameters, result);
            }
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation) { }

        public void Validate(OperationDescription operationDescription) { }

        public object[] AllocateInputs()
        {
            // One slot per parameter of the recorded method, filled by the request formatter.
            return new object[method.GetParameters().Length];
        }

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            // Task-based operations have no out parameters.
            outputs = new object[0];
            var task = (Task)method.Invoke(instance, inputs);
            try
            {
                // Blocks the dispatch thread until the task ends; WCF calls this because
                // IsSynchronous is true.
                task.Wait();
            }
            catch (AggregateException ae)
            {
                // Rethrows the first inner exception so that a FaultException raised in the task
                // reaches WCF as a fault instead of an AggregateException.
                throw ae.InnerException;
            }
            // Result is read by reflection because the task's type argument is known only at run
            // time; a non-generic Task gives null.
            return method.ReturnType.IsGenericType ? method.ReturnType.GetProperty("Result").GetValue(task, null) : null;
        }

        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            // Not reached while IsSynchronous returns true.
            throw new NotSupportedException();
        }

        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        public bool IsSynchronous
        {
            get { return true; }
        }
    }
}
