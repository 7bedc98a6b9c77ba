/*
 * WCF contract for a hook service that places and removes buttons in other windows, reports
 * readiness, toggles message debugging and accepts a shutdown request.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [ServiceContract(Namespace = "RalviVik.Desktop.Plugins.SmartConnect")]
    public interface ISmartConnectHookService
	{
        [OperationContract]
        void RequestShutdown();

        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        Boolean PlaceButtonInWindow(IntPtr hWndServer, IntPtr hWndRemote, PlacementRect placement, Int32 buttonNumber, String iconName, String text);

        [OperationContract]
        Boolean RemoveButtonsFromWindow(IntPtr hWndRemote);

        [OperationContract]
        Boolean IsUpAndRunning();

        [OperationContract]
        void EnableMessageDebugging(IntPtr targetHwnd);

        [OperationContract]
        void DisableMessageDebugging();
    }

    /// <summary>
    /// Edges are given as left, top, right and bottom rather than position and size, so width is
    /// Right minus Left: Left 10 and Right 110 give 100.
    /// </summary>
    [DataContractAttribute]
    public struct PlacementRect
    {
        [DataMemberAttribute]
        public Int32 Left;

        [DataMemberAttribute]
        public Int32 Top;

        [DataMemberAttribute]
        public Int32 Right;

        [DataMemberAttribute]
        public Int32 Bottom;
    }

}
