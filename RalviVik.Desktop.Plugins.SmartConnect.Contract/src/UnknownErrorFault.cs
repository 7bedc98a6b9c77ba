/*
 * Empty fault detail type that CaptureWindow declares for failures of unknown cause.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [DataContract]
    public class UnknownErrorFault
    {
    }
}
