using RalviVik.WAFServices.DataContracts;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
 
namespace RalviVik.Notification.Settings 
{ 
    /// <summary>
    /// Only TypeAsString is a data member; the Type property is computed from it and is not
    /// serialized.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://dev.ralvivik.example/settings/notification")] 
    public class NotificationSettingQuery: SettingsQuery
    {
        private Guid? ruleGuid;

        private List<Guid> ruleGuids;

        private int? ruleID;

        private List<int> ruleIDs;

        private string typeAsString;

        public NotificationSettingQuery() : base()
        { }


        /// <summary>
        /// Gets and sets the Notification Setting Type to be included in the Query.
        /// </summary>
        public Type Type { 
            get 
            { 
                // A null or empty name means no type filter, so null is returned before
                // Type.GetType is called.
                if (String.IsNullOrEmpty(TypeAsString)) return null;
                // A full name that cannot be resolved here gives null, and ContainsCondition then
                // treats the type filter as unset.
                return Type.GetType(TypeAsString); }
            set 
            {
                // The full name is stored without the assembly, so only types that Type.GetType
                // can find by full name alone come back.
                if (value == null) TypeAsString = null; 
                else TypeAsString = value.FullName; 
            } 
        }

        /// <summary>
        /// Allow to make an include filter on a Rule
        /// according the value of the attribute Guid
        /// of rule wich is connected to the setting.
        /// </summary>
        [DataMember]
        public Guid? RuleGuid 
        {
            get { return ruleGuid; }
            set { ruleGuid = value; }
        }
 
        /// <summary>
        /// Allow to make an include filter on a Rule
        /// according the values of the attribute Guid
        /// of the rules wich are connected to the setting.
        /// </summary>
        [DataMember]
        public List<Guid> RuleGuids
        {
            get { return ruleGuids; }
            set { ruleGuids = value; }
        }

        /// <summary>
        /// Allow to make an include filter on a Rule
        /// according the value of the attribute ID
        /// of rule wich is connected to the setting.
        /// </summary>
        [DataMember]
        public int? RuleID
        {
            get { return ruleID; }
            set { ruleID = value; }
        }

        /// <summary>
        /// Allow to make an include filter on a Rule
        /// according the value of the attribute ID
        /// of rule wich is connected to the setting.
        /// </summary>
        [DataMember]
        public List<int> RuleIDs
        {
            get { return ruleIDs; }
            set { ruleIDs = value; }
        }

        /// <summary>
        /// Get and sets the TypeAsString which will be included in the SettingsQuery of this Query
        /// </summary>
        [DataMember]
        public string TypeAsString
        {
            get { return typeAsString; }
            set { typeAsString = value; }
        }

        public override bool ContainsCondition
        {
            get
            {
                // RuleGuids and RuleIDs count as a condition as soon as they are not null, even
                // when empty.
                return (
                         base.ContainsCondition ||
                         this.Type != null ||
                         this.RuleGuid.HasValue ||
                         this.RuleGuids != null ||
                         this.RuleID.HasValue ||
                         this.RuleIDs != null
                       );
            }
        }
    } 
}
