/*
 * Filter for smart connect settings built on SettingsRightQuery. It adds five optional criteria,
 * each meaning not filtered while null, on top of whatever the base query holds. ContainsCondition
 * reports whether any of them is set.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.SmartConnect
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [Serializable]
    public class SmartConnectQuery : SettingsRightQuery
    {
        private System.Nullable<SmartConnectQueryType> scTypeField;
        
        private System.Nullable<System.Guid> organizationField;
        
        private System.Nullable<bool> activeField;

        /// <summary>
        /// Unlike the other criteria this is a plain string, so both null and an empty string count
        /// as unset.
        /// </summary>
        private string windowTitleMatchStringField;

        private System.Nullable<System.Guid> dialogIDField;

        /// <summary>
        /// Every criterion starts unset, so a new query reports no condition unless the base query
        /// has one.
        /// </summary>
        public SmartConnectQuery()
        {
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<SmartConnectQueryType> SCType { get => scTypeField; set => scTypeField = value; }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> Organization { get => organizationField; set => organizationField = value; }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Active { get => activeField; set => activeField = value; }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindowTitleMatchString { get => windowTitleMatchStringField; set => windowTitleMatchStringField = value; }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> DialogID { get => dialogIDField; set => dialogIDField = value; }

        /// <summary>Checks at least one filter criteria is set</summary>
        public override bool ContainsCondition
        {
            get {
                // A query whose only setting is Active = false reports true, because a false value
                // is still a set condition. A query whose only setting is WindowTitleMatchString =
                // "" reports false unless the base query has a condition.
                return ((base.ContainsCondition) || (this.SCType != null) || (this.Active != null) || ((!string.IsNullOrEmpty(this.WindowTitleMatchString))) || (this.Organization != null) || (this.DialogID != null));
            }
        }
    }
}
