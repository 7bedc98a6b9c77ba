/*
 * Describes one lock request as a data contract: which kind of setting (SettingType) and which
 * setting instance (SettingID) it targets, with a readable form for logs.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.Locks
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/locks")]
    public class LockItem
    {
        #region Public Properties

        [DataMember]
        public DWLockedSettings SettingType { get; set; }

        [DataMember]
        public Guid SettingID { get; set; }

        #endregion

        #region Base Members

        /// <summary>
        /// Yields text of the form "&lt;setting type&gt; lock for &lt;guid&gt;".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} lock for {1}", this.SettingType, this.SettingID);
        }
        #endregion
    }
}
