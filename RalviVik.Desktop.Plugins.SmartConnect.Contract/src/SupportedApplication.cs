/*
 * Serializable entry describing one supported application by id, process information and a path
 * keyword, with the extraction engine assigned to it; ApplicationDatabase holds an array of these.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [DataContract]
    public class SupportedApplication
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public ProcessInformation ProcessInformation { get; set; }

        [DataMember]
        public string PathKeyword { get; set; }

        [DataMember]
        public ExtractionEngine Toolkit { get; set; }
    }
}
