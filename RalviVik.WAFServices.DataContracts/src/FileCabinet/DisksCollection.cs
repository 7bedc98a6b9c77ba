/*
 * Serializable wrapper around a list of disks.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class DisksCollection
    {
        #region Construction

        public DisksCollection()
        {
            // New instances get an empty list, so Items can be filled without a null check.
            Items = new List<Disk>();
        }

        #endregion

        #region Public Methods

        [DataMember]
        public List<Disk> Items
        {
            get;
            set;
        }
        #endregion
    }
}
