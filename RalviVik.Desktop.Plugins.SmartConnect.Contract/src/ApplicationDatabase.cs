/*
 * Data contract for serializing a catalogue of supported applications, plus two plain string
 * settings for the default extraction engine and toolkit auto-detection.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [DataContract]
    public class ApplicationDatabase
    {
        [DataMember]
        public String DefaultExtractionEngine { get; set; }

        [DataMember]
        public String AutoToolkitDetection { get; set; }

        [DataMember]
        public SupportedApplication[] SupportedApplications { get; set; }
    }

    
}
