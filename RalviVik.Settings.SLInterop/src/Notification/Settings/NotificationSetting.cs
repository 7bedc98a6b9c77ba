namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Subscription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActionConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailActionConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailSubscription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessWorkflowSubscription))]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/notification", IsNullable = true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EmailActionConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Subscription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EmailSubscription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BusinessWorkflowSubscription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ActionConfiguration))]
    public abstract class NotificationSetting : RalviVik.WAFServices.DataContracts.DWSetting
    {
        private System.Guid guidField;
        private string nameField;
        private System.Guid ruleGuidField;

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
        public System.Guid RuleGuid
        {
            get
            {
                return this.ruleGuidField;
            }
            set
            {
                this.ruleGuidField = value;
            }
        }
        
        /* CUSTOM CODE START */

        /// <summary>
        /// The setting ID
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? ID { get; internal set; }

        /// <summary>
        /// Determines if the setting matches to query.
        /// </summary>
        /// <param name="query">The query</param>
        /// <returns>True, if the setting match to query.</returns>
        public override bool IsSuitedToQuery(RalviVik.WAFServices.DataContracts.IDWQuery query) {
            bool returnValue = RalviVik.WAFServices.DataContracts.SettingsQueryManager.HasMatch(query, this.ID, this.Guid, this.Name);
            NotificationSettingQuery notificationSettingQuery = query as NotificationSettingQuery;
            if (notificationSettingQuery == null)
                return returnValue;
            returnValue &= notificationSettingQuery.RuleGuid.HasValue ? notificationSettingQuery.RuleGuid.Value == this.RuleGuid : true;
            returnValue &= notificationSettingQuery.Type != null ? notificationSettingQuery.Type == this.GetType() : true;
            returnValue &= notificationSettingQuery.RuleGuids != null ? notificationSettingQuery.RuleGuids.Contains(this.RuleGuid) : true;
            return returnValue;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            return string.Format("Notification setting with GUID({0}), Name({1}))", this.Guid, this.Name);
        }
        /* CUSTOM CODE END */
    }
}
