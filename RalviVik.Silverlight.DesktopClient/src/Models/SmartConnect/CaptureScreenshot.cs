/*
 * Asks the SmartConnect desktop service to capture a window and keeps the face sample and
 * extraction engine it returns. Execute gets the proxy through ServiceFactory.Create and passes
 * the constructor's clipboard-only flag to BeginCaptureWindow. In the callback it reads the result
 * or maps a failure to a DesktopError, and each path ends with a single NotifyCompleted.
 */
using System;
using System.ServiceModel;
using RalviVik.Desktop;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.DesktopClient.Models.SmartConnect
{
    public class CaptureScreenshot : ServiceData
    {
        public FaceSample FaceSample { get; private set; }
        public ExtractionEngine ExtractionEngine { get; private set; }
        public bool IsClipboardOnly { get; private set; }

        public CaptureScreenshot(bool isClipboardOnly)
        {
            IsClipboardOnly = isClipboardOnly;
        }
        public override void Execute(IServicesManager servicesManager)
        {
            ServiceFactory.Create<ISmartConnectService>(servicesManager,
                (pService, err) =>
                {
                    if (err == null)
                    {
                        pService.BeginCaptureWindow(IsClipboardOnly, asyncResult =>
                        {
                            try
                            {
                                // A null result is not treated as an error: FaceSample becomes
                                // null and the engine falls back to Win7. Callers can therefore
                                // tell "nothing captured" apart from a failure only by checking
                                // FaceSample for null, not HasError.
                                var result = pService.EndCaptureWindow(asyncResult);
                                if (result != null)
                                {
                                    FaceSample = result.FaceSample;
                                    ExtractionEngine = result.ExtractionEngine;
                                }
                                else
                                {
                                    FaceSample = null;
                                    ExtractionEngine = ExtractionEngine.Win7;
                                }
                            }
                            catch (FaultException<UserDidNotRespondFault>)
                            {
                                LastError = new DesktopError("UserDidNotRespond");
                            }
                            catch (FaultException<UnknownErrorFault>)
                            {
                                LastError = new DesktopError("UnknownErrorOccurred");
                            }
                            catch (Exception e)
                            {
                                LastError = new DesktopError(e);
                            }
                            NotifyCompleted();
                        }, null);
                    }
                    else
                    {
                        // Without a proxy, the error from ServiceFactory is passed on and the
                        // capture is never started.
                        LastError = err;
                        NotifyCompleted();
                    }
                });
        }

        public override bool IsCompleted
        {
            get { return true; }
        }
    }
}
