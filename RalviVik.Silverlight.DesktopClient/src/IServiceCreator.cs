/*
 * Exposes the name under which a service creator is identified.
 */
namespace RalviVik.Silverlight.DesktopClient
{
	internal interface IServiceCreator
	{
		string Name { get; }
	}
}
