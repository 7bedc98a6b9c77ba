/*
 * Runs one clip-and-recognize-regions request through the SmartConnect service and keeps the
 * outcome on this object. Execute gets the service from ServiceFactory, starts the asynchronous
 * Begin call with Input, and the callback reads Result through the End call. A failure from the
 * factory or from the End call lands in LastError, and NotifyCompleted runs once on either path.
 */
using RalviVik.Desktop;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;

using ExchangeType = RalviVik.WAFServices.DataContracts.SmartConnect.ExchangeType;
using System;

using System.Windows;

namespace RalviVik.Silverlight.DesktopClient.Models.SmartConnect
{


	public class ClipAndRecognizeRegions : ServiceData
	{
	    public ExchangeType Result { get; private set; }
	    public ExchangeType Input { get; private set; }
        public bool StoredItem { get; private set; }

        /// <summary>
        /// StoredItem is only kept for the caller; Execute never reads it.
        /// </summary>
        public ClipAndRecognizeRegions(ExchangeType input, bool storedItem)
	    {
	        Input = input;
	        StoredItem = storedItem;
	    }

        public override void Execute(IServicesManager servicesManager)
        {

	        ServiceFactory.Create<ISmartConnectService>(servicesManager, (pService, err) =>
	        {
	            if (err == null)
	            {
	                pService.BeginClipAndRecognizeRegions(Input, asyncResult =>
	                {
	                    try
	                    {
	                        Result = pService.EndClipAndRecognizeRegions(asyncResult);
	                    }
	                    catch (Exception ex)
	                    {
	                        // When End throws, Result is not assigned and keeps whatever value it
	                        // held before.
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

        /// <summary>
        /// This always returns true, so NotifyCompleted in the base class never skips the event for
        /// this type.
        /// </summary>
        public override bool IsCompleted { get { return true; } }


	}
}
