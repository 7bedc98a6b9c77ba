/*
 * Builds a typed client for the editor service by passing the given URL to the shared POX client
 * factory.
 */
namespace RalviVik.Desktop.Plugins.Editor
{
    using System.ComponentModel;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using RalviVik.Wcf;

    public static class ClientFactory
    {
        public static IEditorService Create(string url)
        {
            return RalviVik.Wcf.ClientFactory.CreatePoxClient<IEditorService>(url);
        }
    }
}
