/*
 * Exposes a ServiceData model and a call to signal that loading has finished.
 */
namespace RalviVik.Silverlight.WAFClient
{
    public interface IServiceModelWrapper
    {
        void NotifyLoaded();
        ServiceData Model
        {
            get;
        }
    }
}
