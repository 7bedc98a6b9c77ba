/*
 * Data contract that carries the chosen printer name for page setup.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.PrinterService
{
    [DataContract]
    public class PageSettings
    {
        [DataMember]
        public string PrinterName { get; set; }
    }
}
