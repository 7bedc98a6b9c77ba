using System.ServiceModel;
using System.ServiceModel.Web;

namespace RalviVik.Desktop
{
    /// <summary>
    /// The desktop (synchronous) flavour of the services manager contract; 002 holds the Begin/End flavour
    /// of the same wire contract.
    /// </summary>
    [ServiceContract(Namespace = "RalviVik.Desktop")]
    public interface IServicesManager
    {
        /// <summary>
        /// Request the url of a specific service by name (authentication required).
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Wcf.Faults.AuthenticationFailed))]
        string RetrieveServiceUrl(string serviceName);
    }

    /// <summary>
    /// The services manager as the desktop's own processes reach it, with the Windows user stamped on each call.
    /// </summary>
    [ServiceContract(Namespace = "RalviVik.Desktop")]
    public interface IServicesManagerComplete : IServicesManager
    {
    }
}
