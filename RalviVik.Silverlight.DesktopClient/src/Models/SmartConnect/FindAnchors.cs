/*
 * Asks the SmartConnect service to find anchors in the given exchange data and exposes the reply
 * as Result. The service comes from ServiceFactory, BeginFindAnchors is called with Input, and the
 * reply is collected in the callback. Any error is recorded in LastError, and completion is raised
 * after that.
 */
using RalviVik.Desktop;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;

using ExchangeType = RalviVik.WAFServices.DataContracts.SmartConnect.ExchangeType;
using System;

using System.Windows;

namespace RalviVik.Silverlight.DesktopClient.Models.SmartConnect
{


	public class FindAnchors : ServiceData
	{
	    public ExchangeType Result { get; private set; }
	    public ExchangeType Input { get; private set; }
        public bool StoredItem { get; private set; }

        /// <summary>
        /// StoredItem is carried along for the caller and has no effect on the request.
        /// </summary>
        public FindAnchors(ExchangeType input, bool storedItem)
	    {
	        Input = input;
	        StoredItem = storedItem;
	    }

        public override void Execute(IServicesManager servicesManager)
        {

	        // When err is set, no Begin call is made, and completion is reported straight away
	        // with that error.
	        ServiceFactory.Create<ISmartConnectService>(servicesManager, (pService, err) =>
	        {
	            if (err == null)
	            {
	                pService.BeginFindAnchors(Input, asyncResult =>
	                {
	                    try
	                    {
	                        Result = pService.EndFindAnchors(asyncResult);
	                    }
	                    catch (Exception ex)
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

        /// <summary>
        /// Returning true every time lets the base class raise Completed whenever NotifyCompleted
        /// runs.
        /// </summary>
        public override bool IsCompleted { get { return true; } }


	}
}
