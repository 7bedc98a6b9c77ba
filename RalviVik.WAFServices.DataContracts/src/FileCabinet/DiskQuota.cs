/*
 * Serializable quota of one type with a numeric limit.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class DiskQuota
    {
        public DiskQuota()
        {
            // Limit reads -1 until a caller sets it, so an unset limit differs from a limit of 0.
            Limit = -1;
        }

        [DataMember]
        public DiskQuotaTypes Type
        {
            get;
            set;
        }

        [DataMember]
        public long Limit
        {
            get;
            set;
        }
    }
}
