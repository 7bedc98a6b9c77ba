/*
 * Carries a server's answer to a lock request as a data contract: the setting's Guid, the
 * DWLockedResponse outcome and an optional message text, with a one-line ToString for logging.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.Locks
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/locks")]
    public class LockResponse
    {
        #region Public Properties

        [DataMember]
        public Guid LockSettingID { get; set; }

        [DataMember]
        public DWLockedResponse Response { get; set; }

        [DataMember]
        public string ServerMessage { get; set; }

        #endregion

        #region Base Members

        /// <summary>
        /// ServerMessage is formatted as is, so a null message prints as empty parentheses.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Lock for setting({0}), response({1}), message({2}).", this.LockSettingID, this.Response, this.ServerMessage);
        }

        #endregion
    }
}
