/*
 * Asks the smart-connect service to handle a change to one configuration, identified by the Guid
 * passed to the constructor. Execute gets the service through ServiceFactory.Create and then
 * begins the asynchronous notify call. A failed lookup, an exception from ending the call, or
 * success each reach NotifyCompleted once, with any error first stored in LastError.
 */
using System;
using System.Windows;
using RalviVik.Desktop;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Silverlight.DesktopClient;

namespace RalviVik.Silverlight.DesktopClient.Models.SmartConnect
{
    public class NotifyConfigurationChanged : ServiceData
    {
        private readonly Guid configurationId;
        public NotifyConfigurationChanged(Guid configurationId)
        {
            this.configurationId = configurationId;
        }

        public override void Execute(IServicesManager servicesManager)
        {
            ServiceFactory.Create<ISmartConnectService>(servicesManager, (pService, err) =>
            {
                if (err == null)
                {
                    pService.BeginNotifyConfigurationChanged(configurationId, asyncResult =>
                    {
                        try
                        {
                            // Exceptions from the remote call surface when it is ended; they are
                            // wrapped as DesktopError instead of escaping the callback.
                            pService.EndNotifyConfigurationChanged(asyncResult);
                        }
                        catch(Exception ex)
                        {
                            LastError = new DesktopError(ex);
                        }
                        NotifyCompleted();
                    }, null);
                }
                else
                {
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
