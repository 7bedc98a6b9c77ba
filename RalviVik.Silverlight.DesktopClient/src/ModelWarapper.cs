/*
 * Pairs a ServiceData model with a callback. NotifyLoaded queues that callback, with the model, on
 * the Silverlight UI dispatcher, so it runs later on the UI thread rather than inside the caller.
 */
using System;
using System.Windows;


namespace RalviVik.Silverlight.DesktopClient
{
	internal class ModelWarapper<SData> : IServiceDataWrapper where SData : ServiceData
	{
		public ModelWarapper(SData model, Action<SData> action)
		{
			this.model = model;
			this.action = action;
		}

		public ServiceData Model
		{
			get { return model; }
		}
	
		public void NotifyLoaded()
		{
			Deployment.Current.Dispatcher.BeginInvoke(() => { action(model); });			
		}

		Action<SData> action;
		SData model;
	}
}
