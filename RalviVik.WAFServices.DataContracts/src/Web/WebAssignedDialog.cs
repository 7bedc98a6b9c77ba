using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.FileCabinet;

namespace RalviVik.WAFServices.DataContracts.Web
{
    /// <summary>
    /// A dialog assigned to a web instance.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/web")]
    public class WebAssignedDialog : AssignedDialog
    {
    }
}
