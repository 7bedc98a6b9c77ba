/*
 * Serializable choice of select lists for one field: a flag for the standard list plus the Guids
 * of selected lists. Selected stays null until it is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class AssignedSelectLists
    {
        [DataMember]
        public bool UseStandardSelectList
        {
            get;
            set;
        }

        [DataMember]
        public List<Guid> Selected
        {
            get;
            set;
        }
    }
}
