// Stand-in for the Exchange Web Services SOAP proxy (ExchangeServiceBinding) that 016's EWS sender was
// generated with: only the operations the sender calls (CreateItem, CreateAttachment, SendItem, sync and
// async), posted as SOAP 1.1 document/literal to the Url it is given.
using System.ComponentModel;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace RalviVik.Common.Mail.EWS
{
    public delegate void CreateItemCompletedEventHandler(object sender, CreateItemCompletedEventArgs e);
    public delegate void CreateAttachmentCompletedEventHandler(object sender, CreateAttachmentCompletedEventArgs e);
    public delegate void SendItemCompletedEventHandler(object sender, SendItemCompletedEventArgs e);

    [WebServiceBinding(Name = "ExchangeServiceBinding", Namespace = Ns.Messages)]
    [XmlInclude(typeof(MessageType))]
    public class ExchangeServiceBinding : SoapHttpClientProtocol
    {
        public event CreateItemCompletedEventHandler CreateItemCompleted;
        public event CreateAttachmentCompletedEventHandler CreateAttachmentCompleted;
        public event SendItemCompletedEventHandler SendItemCompleted;

        /// <summary>
        /// This stub sends no SOAP headers with the call. The generated EWS proxy also sends the
        /// headers it has values for, such as the requested server version.
        /// </summary>
        [SoapDocumentMethod(Ns.Messages + "/CreateItem", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("CreateItemResponse", Namespace = Ns.Messages)]
        public CreateItemResponseType CreateItem([XmlElement(Namespace = Ns.Messages)] CreateItemType CreateItem)
        {
            return (CreateItemResponseType)this.Invoke("CreateItem", new object[] { CreateItem })[0];
        }

        public void CreateItemAsync(CreateItemType request)
        {
            this.InvokeAsync("CreateItem", new object[] { request }, a => this.CreateItemCompleted?.Invoke(this, new CreateItemCompletedEventArgs(Args(a))), null);
        }

        [SoapDocumentMethod(Ns.Messages + "/CreateAttachment", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("CreateAttachmentResponse", Namespace = Ns.Messages)]
        public CreateAttachmentResponseType CreateAttachment([XmlElement(Namespace = Ns.Messages)] CreateAttachmentType CreateAttachment)
        {
            return (CreateAttachmentResponseType)this.Invoke("CreateAttachment", new object[] { CreateAttachment })[0];
        }

        public void CreateAttachmentAsync(CreateAttachmentType request)
        {
            this.InvokeAsync("CreateAttachment", new object[] { request }, a => this.CreateAttachmentCompleted?.Invoke(this, new CreateAttachmentCompletedEventArgs(Args(a))), null);
        }

        [SoapDocumentMethod(Ns.Messages + "/SendItem", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("SendItemResponse", Namespace = Ns.Messages)]
        public SendItemResponseType SendItem([XmlElement(Namespace = Ns.Messages)] SendItemType SendItem)
        {
            return (SendItemResponseType)this.Invoke("SendItem", new object[] { SendItem })[0];
        }

        public void SendItemAsync(SendItemType request)
        {
            this.InvokeAsync("SendItem", new object[] { request }, a => this.SendItemCompleted?.Invoke(this, new SendItemCompletedEventArgs(Args(a))), null);
        }

        private static InvokeCompletedEventArgs Args(object a)
        {
            return (InvokeCompletedEventArgs)a;
        }
    }

    public class CompletedEventArgs<T> : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal CompletedEventArgs(InvokeCompletedEventArgs e) : base(e.Error, e.Cancelled, e.UserState)
        {
            this.results = e.Results;
        }

        public T Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (T)this.results[0];
            }
        }
    }

    public class CreateItemCompletedEventArgs : CompletedEventArgs<CreateItemResponseType>
    {
        internal CreateItemCompletedEventArgs(InvokeCompletedEventArgs e) : base(e) { }
    }

    public class CreateAttachmentCompletedEventArgs : CompletedEventArgs<CreateAttachmentResponseType>
    {
        internal CreateAttachmentCompletedEventArgs(InvokeCompletedEventArgs e) : base(e) { }
    }

    public class SendItemCompletedEventArgs : CompletedEventArgs<SendItemResponseType>
    {
        internal SendItemCompletedEventArgs(InvokeCompletedEventArgs e) : base(e) { }
    }
}
