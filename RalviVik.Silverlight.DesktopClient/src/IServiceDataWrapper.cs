/*
 * Wraps a ServiceData model with a hook to call once it has loaded.
 */
namespace RalviVik.Silverlight.DesktopClient
{
	internal interface IServiceDataWrapper
	{
		void NotifyLoaded();

		ServiceData Model { get; }
	}
}
