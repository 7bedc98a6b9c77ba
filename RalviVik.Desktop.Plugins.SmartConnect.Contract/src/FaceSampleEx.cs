/*
 * Serializable pairing of a captured face sample with the extraction engine that goes with it,
 * returned by CaptureWindow.
 */
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [DataContract]
    public class FaceSampleEx
    {
        [DataMember]
        public FaceSample FaceSample { get; set; }

        [DataMember]
        public ExtractionEngine ExtractionEngine { get; set; }
    }
}
