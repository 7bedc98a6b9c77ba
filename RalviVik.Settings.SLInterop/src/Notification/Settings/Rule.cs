namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentChangeRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BPWDocumentChangeRule))]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/notification", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentChangeRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BPWDocumentChangeRule))]
    public abstract class Rule : RalviVik.WAFServices.DataContracts.DWSetting
    {
        private string nameField;
        private string descriptionField;
        private System.Guid guidField;
        private System.Guid fileCabinetGuidField;
        private bool activeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FileCabinetGuid
        {
            get
            {
                return this.fileCabinetGuidField;
            }
            set
            {
                this.fileCabinetGuidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active
        {
            get
            {
                return this.activeField;
            }
            set
            {
                this.activeField = value;
            }
        }

        /// <summary>
        /// The setting ID
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? ID { get; internal set; }

        /// <summary>
        /// Determines if the rule matches to query.
        /// </summary>
        /// <param name="query">The query</param>
        /// <returns>True, if the rule match to query.</returns>
        public override bool IsSuitedToQuery(RalviVik.WAFServices.DataContracts.IDWQuery query) {
            bool returnValue = RalviVik.WAFServices.DataContracts.SettingsQueryManager.HasMatch(query, this.ID, this.Guid, this.Name);
            RuleQuery ruleQuery = query as RuleQuery;
            if (ruleQuery == null)
                return returnValue;
            returnValue &= ruleQuery.FileCabinetGuid.HasValue ? ruleQuery.FileCabinetGuid.Value == this.FileCabinetGuid : true;
            returnValue &= ruleQuery.FileCabinetGuids != null ? ruleQuery.FileCabinetGuids.Contains(this.FileCabinetGuid) : true;
            returnValue &= ruleQuery.Active.HasValue ? ruleQuery.Active.Value == this.Active : true;
            returnValue &= ruleQuery.RuleType != null ? ruleQuery.RuleType == this.GetType() : true;
            return returnValue;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            return string.Format("Rule with GUID({0}), Name({1}))", this.Guid, this.Name);
        }
    }
}
