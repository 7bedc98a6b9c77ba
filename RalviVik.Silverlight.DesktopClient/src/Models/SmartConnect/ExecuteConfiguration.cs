/*
 * Sends a SmartConnect configuration to the desktop service to be executed and keeps the execution
 * result that comes back. The configuration and test flag are captured at construction and passed
 * unchanged to BeginExecuteConfiguration once ServiceFactory returns a service. A factory error is
 * copied to LastError as it is, while an exception from EndExecuteConfiguration is wrapped in a
 * new DesktopError with no ID, and both paths end in exactly one NotifyCompleted call.
 */
using RalviVik.Desktop;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;

using SmartConnectConfiguration = RalviVik.WAFServices.DataContracts.SmartConnect.SmartConnectConfiguration;
using ExecutionResultType = RalviVik.WAFServices.DataContracts.SmartConnect.ExecutionResultType;
using System;

using System.Windows;

namespace RalviVik.Silverlight.DesktopClient.Models.SmartConnect
{


    public class ExecuteConfiguration : ServiceData
    {
        /// <summary>
        /// These fields are read-only after construction, so repeated Execute calls send the same
        /// configuration and flag.
        /// </summary>
        private readonly SmartConnectConfiguration configuration;
        private readonly bool isTest;

        public ExecutionResultType Result { get; private set; }

        public ExecuteConfiguration(SmartConnectConfiguration configuration, bool isTest)
        {
            this.configuration = configuration;
            this.isTest = isTest;
        }

        public override void Execute(IServicesManager servicesManager)
        {

	        ServiceFactory.Create<ISmartConnectService>(servicesManager, (pService, err) =>
	        {
	            if (err == null)
	            {
                    pService.BeginExecuteConfiguration(configuration, isTest, asyncResult =>
	                {
	                    try
	                    {
	                        Result = pService.EndExecuteConfiguration(asyncResult);
	                    }
	                    catch (Exception ex)
	                    {
	                        // The wrapped error has a null ID, so script sees every flag as false
	                        // and has to read the message.
	                        LastError = new DesktopError(ex);
	                    }

	                    // This call sits outside the try, so subscribers hear of completion
	                    // whether End succeeded or threw.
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

        public override bool IsCompleted { get { return true; } }


	}
}
