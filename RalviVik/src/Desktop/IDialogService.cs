using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace RalviVik.Desktop
{
    /// <summary>
    /// A service providing message boxes and user notifications to web clients
    /// without the restrictions of webpage dialogs like alert() , confirm() and 
    /// without obtrusive popup blockers.
    /// </summary>
    [ServiceContract(Namespace = "RalviVik.Desktop")]
    public interface IDialogService
    {
        /// <summary>
        /// Notify is used to show a small dialog with an information to the user,
        /// e.g. that an process was successfull.
        /// The order of the dialogs is not guaranteed if a lot of notifications are shown at once.
        /// </summary>
        /// <param name="notification">Message with title and message text. Webpages will be handled inside the dialog if the protocol is http/https/ftp</param>
        [OperationContract(AsyncPattern = true)]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare)]
        IAsyncResult BeginNotify(Notification notification, AsyncCallback callback, object state);
        /// <summary>
        /// Bare body style allows exactly one body parameter, so the Notification is the whole
        /// request body. A second parameter would need a wrapped style.
        /// </summary>
        void EndNotify(IAsyncResult asyncResult);

        /// <summary>
        /// Show the mainwindow.
        /// </summary>
        /// <param name="focusPath">The navigationpath(leftpane item names separated by space character) that should be focused,
        /// e.g. "RalviVik Workflow Agent". The component will be expanded if collapsed.</param>
        [OperationContract(AsyncPattern = true)]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare)]
        IAsyncResult BeginShow(string focusPath, AsyncCallback callback, object state);
        /// <summary>
        /// focusPath is sent as the bare POST body. NavigateTo reaches the same window through a
        /// GET with the path in the query string.
        /// </summary>
        void EndShow(IAsyncResult asyncResult);

        /// <summary>
        /// Show the mainwindow and focus the leftpane element identified by path.
        /// </summary>
        /// <param name="path">The leftpane path of the element to select, e.g. "RalviVik Workflow Agent". The component will be expanded if collapsed.</param>
        [OperationContract(AsyncPattern = true)]
        [WebGet]
        IAsyncResult BeginNavigateTo(string path, AsyncCallback callback, object state);
        void EndNavigateTo(IAsyncResult asyncResult);
    }
}
