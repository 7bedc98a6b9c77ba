/*
 * Contract for the component that runs configuration work against a live screen: screenshots, text
 * recognition, element location, zone finding, and test and execute runs. Every operation returns
 * void, and the only outputs it declares are the ping-timeout, text-recognized and anchor-found
 * events, the last two sharing one socket-operation delegate type, plus the screenshot face sample
 * property.
 */
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    public interface ISCExecutor
    {
        void CaptureScreenshot(bool isClipboardOnly);
        void ConfigurationChanged(System.Guid header);

        void RecognizeText(ExchangeType exType, bool isNew);

        void LocateElement(ExchangeType exType, bool isNew);

        void TestConfiguraton(SmartConnectConfiguration config, bool copyToClipboard);

        void ExecuteConfiguraton(SmartConnectConfiguration config);

        void FindZone(ExchangeType exType, FindZoneEventArgs findZoneArgs);

        event PublicDelegates.PingTimeoutExpiredDelegate PingTimeoutExpired;

        event PublicDelegates.SocketOperationFinishedDelegate TextRecognized;

        event PublicDelegates.SocketOperationFinishedDelegate AnchorFound;

        FaceSample ScreenshotFaceSample { get; set; }
    }
}
