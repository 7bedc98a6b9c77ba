namespace RalviVik.Notification.Settings {
    using RalviVik.WAFServices.DataContracts;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
 
    /// <summary>
    /// Only the string forms of the rule types are data members; RuleType and RuleTypes are
    /// computed from them, so a type reaches the other side as its full name.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://dev.ralvivik.example/settings/notification")]
    public class RuleQuery :SettingsRightQuery
    {
        private bool? active;

        private Guid? fileCabinetGuid;

        private List<Guid> fileCabinetGuids;

        private string ruleTypeAsString;

        private List<string> ruleTypesAsString;

        public RuleQuery()
            : base()
        { }


        /// <summary>
        /// Gets and sets the Rule Type to be included in the Query.
        /// </summary>
        public Type RuleType { 
            get 
            { 
                // A null or empty name means no type filter, so null is returned instead of asking
                // Type.GetType to resolve an empty name.
                if (String.IsNullOrEmpty(RuleTypeAsString)) return null;
                // Type.GetType with a FullName alone finds only types in the calling assembly or
                // mscorlib, and returns null when the name cannot be resolved.
                return Type.GetType(RuleTypeAsString); }
            set 
            {
                // Stores FullName rather than AssemblyQualifiedName, so a type read back through
                // the getter must be resolvable from its full name alone.
                if (value == null) RuleTypeAsString = null; 
                else RuleTypeAsString = value.FullName; 
            } 
        }

        /// <summary>
        /// Gets and sets the List of Rule Types to be included in the Query.
        /// </summary>
        public List<Type> RuleTypes {
            get
            {
                if (RuleTypesAsString == null) return null;
                // Each name is resolved separately, so an unresolvable entry shows up as a null in
                // the list rather than being dropped.
                return RuleTypesAsString.Select(tString => Type.GetType(tString)).ToList(); }
            set
            {
                if (value == null) RuleTypesAsString = null;
                else RuleTypesAsString = value.Select(t => t.FullName).ToList();
            }
        }

        /// <summary>
        /// Allow to make an include filter an a settings
        /// according the value of the attribute Active
        /// of a setting.
        /// </summary>
        [DataMember]
        public bool? Active
        {
            get { return active; }
            set { active = value; }
        }

        /// <summary>
        /// Allow to make an include filter an an object
        /// according the value of the attribute FileCabinetGuid
        /// of a setting.
        /// </summary>
        [DataMember]
        public Guid? FileCabinetGuid
        {
            get { return fileCabinetGuid; }
            set { fileCabinetGuid = value; }
        }

        /// <summary>
        /// Allow to make an include filter an an object
        /// according the value of the attribute FileCabinetGuids
        /// of a setting.
        /// </summary>
        [DataMember]
        public List<Guid> FileCabinetGuids
        {
            get { return fileCabinetGuids; }
            set { fileCabinetGuids = value; }
        }

        /// <summary>
        /// Get and sets the RuleTypeAsString which will be included in the SettingsQuery of this Query
        /// </summary>
        [DataMember]
        public string RuleTypeAsString
        {
            get { return ruleTypeAsString; }
            set { ruleTypeAsString = value; }
        }

        /// <summary>
        /// Get and sets the RuleTypesAsString which will be included in the SettingsQuery of this Query
        /// </summary>
        [DataMember]
        public List<string> RuleTypesAsString
        {
            get { return ruleTypesAsString; }
            set { ruleTypesAsString = value; }
        }

        public override bool ContainsCondition
        {
            get
            {
                // An empty FileCabinetGuids or RuleTypesAsString list adds no condition; only a
                // non-empty list does.
                return (
                         base.ContainsCondition ||
                         this.RuleType != null ||
                         this.Active.HasValue ||
                         this.FileCabinetGuid.HasValue ||
                         (this.FileCabinetGuids != null && this.FileCabinetGuids.Count > 0) ||
                         (this.RuleTypesAsString != null && this.RuleTypesAsString.Count > 0)
                       );
            }
        }
    }
}
