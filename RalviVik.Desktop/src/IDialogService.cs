/*
 * WCF contract for a desktop dialog endpoint reached over web bindings. Notify and Show take a
 * bare message body. OpenDialogSync may return a Timeout fault. NavigateTo is an HTTP GET. OPTIONS
 * requests are answered with a raw Message. Clients for it come from
 * ClientFactory.CreateDialogServiceClient.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using RalviVik.Wcf.Faults;

namespace RalviVik.Desktop
{
    [ServiceContract(Namespace = @"RalviVik.Desktop")]
    public interface IDialogService
    {
        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Bare)]
        void Notify(Notification notification);

        [OperationContract]
        string Ping();

        [OperationContract]
        [FaultContract(typeof(Timeout))]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]        
        string OpenDialogSync(string text, string culture);

        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Bare)]
        void Show(string focusPath);

        [OperationContract]
        [WebGet]
        void NavigateTo(string path);

        /// <summary>
        /// Handles HTTP OPTIONS request
        /// </summary>
        [OperationContract]
        Message HandleHttpOptions(Message input);

        [OperationContract]
        WebClientSessionInfo RetrieveWindowsUserInfoByWebClientWithTitle(string partOfTitle);
    }
}
