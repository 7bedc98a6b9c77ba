/*
 * Query for regular expression settings; RegExHeader.IsSuitedToQuery compares a non-empty
 * Expression with the stored pattern.
 */
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.RegEx
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
    public class RegExQuery : SettingsQuery
    {
        #region Public Properties

        [DataMember]
        public string Expression { get; set; }

        #endregion
    }
}
