/*
 * Serializable pairing of one setting of any type with its list of relationships, whose contract
 * name is built from the setting type's contract name followed by WithRelations.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.WAFServices.DataContracts
{
    [Serializable]
    [DataContract(Name="{0}WithRelations", Namespace = "http://dev.ralvivik.com/settings/interop")]
    public class DWRelationObject<TSetting>
    {
        [DataMember]
        public TSetting Setting { get; set; }

        [DataMember]
        public List<Relationship> Relations { get; set; }
    }
}
