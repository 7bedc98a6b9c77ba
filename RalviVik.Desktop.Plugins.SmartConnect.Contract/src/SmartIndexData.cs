/*
 * Serializable result of a smart index run: named field values as strings, an immediate-store
 * flag, an error flag and messages. The lists are not initialized here, so they are null until
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [DataContract]
    public class SmartIndexResult
    {
        [DataMember]
        public Boolean StoreImmediately { get; set; }

        [DataMember]
        public List<FieldResult> FieldResults { get; set; }

        [DataMember]
        public Boolean HasErrors { get; set; }

        [DataMember]
        public List<String> Messages { get; set; }
    }

    [DataContract]
    public class FieldResult
    {
        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public String Value { get; set; }
    }
}
