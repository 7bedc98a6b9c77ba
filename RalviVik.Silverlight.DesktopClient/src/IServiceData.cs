/*
 * Describes a unit of service work run against a services manager, signalling completion by Guid
 * and exposing its last error.
 */
using System;
using RalviVik.Desktop;


namespace RalviVik.Silverlight.DesktopClient
{
	public interface IServiceData
	{
		Guid Id { get; set; }

		event EventHandler<GuidEventArgs> Completed;
		void Execute(IServicesManager servicesManager);

		bool IsCompleted { get; }
		DesktopError LastError { get; }
	}
}
