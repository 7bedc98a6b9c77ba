/*
 * Asks the SmartConnect service for the region at a point described by the exchange input and
 * stores the region it finds in Result. The input is held in a private field rather than a public
 * property. StoredItem is any object the caller attaches and reads back after completion. Errors
 * from the factory or from the End call go to LastError before completion is raised.
 */
using RalviVik.Desktop;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;

using ExchangeType = RalviVik.WAFServices.DataContracts.SmartConnect.ExchangeType;
using System;

using System.Windows;

namespace RalviVik.Silverlight.DesktopClient.Models.SmartConnect
{


	public class FindRegionFromPoint : ServiceData
	{
	    public ExchangeType Result { get; private set; }
        public object StoredItem { get; private set; }

        private readonly ExchangeType input;

        public FindRegionFromPoint(ExchangeType input, object storedItem)
	    {
            this.input = input;
	        StoredItem = storedItem;
	    }

        public override void Execute(IServicesManager servicesManager)
        {

	        ServiceFactory.Create<ISmartConnectService>(servicesManager, (pService, err) =>
	        {
	            if (err == null)
	            {
	                // Whichever thread runs this callback, NotifyCompleted in the base class posts
	                // the event to the UI dispatcher.
	                pService.BeginFindRegionFromPoint(input, asyncResult =>
	                {
	                    try
	                    {
	                        Result = pService.EndFindRegionFromPoint(asyncResult);
	                    }
	                    catch (Exception ex)
	                    {
	                        // Converting to DesktopError keeps only the message, and the type of
	                        // the original exception is lost.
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

        public override bool IsCompleted { get { return true; } }


	}
}
