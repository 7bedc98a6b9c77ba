/*
 * Serializable disk entry holding a disk number and its list of quotas. DisksCollection groups
 * several of these.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class Disk
    {
        #region Construction
        public Disk()
        {
            // A new disk starts with an empty quota list rather than null. A deserialized one gets
            // whatever list the message holds, because the data contract serializer does not run
            // this constructor.
            Quotas = new List<DiskQuota>();
        }
        #endregion

        #region Public Methods
        [DataMember]
        public int Number
        {
            get;
            set;
        }

        [DataMember]
        public List<DiskQuota> Quotas
        {
            get;
            set;
        }

        /// <summary>
        /// For Diagnostics only.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the number is printed; quotas are left out.
            return String.Format("Disk number ({0})", Number);
        }
        #endregion
    }
}
