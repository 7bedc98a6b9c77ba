#pragma warning disable 1591

namespace RalviVik.Jobs.Config {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using RalviVik.WAFServices.DataContracts;
    using RalviVik.WAFServices.DataContracts.Common;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/settings/workflow/processdef", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.example/settings/workflow/processdef")]
    public class PrinterConfigurationHeader : RalviVik.WAFServices.DataContracts.Common.SettingsHeader, RalviVik.WAFServices.DataContracts.ITimestampSetting {
        
        private RalviVik.WAFServices.DataContracts.Common.DWImage thumbnailField;
        
        private System.Collections.ObjectModel.ObservableCollection<ConfiguredActivity> configuredActivitiesField;
        
        private RalviVik.WAFServices.DataContracts.Common.DocumentSourceType sourceTypeField;
        
        private string indexingFromMetadataField;
        
        private string descriptionField;
        
        private string storeTargetNameField;
        
        private bool activeField;
        
        private bool isValidField;
        
        private System.DateTime timestampField;
        
        private System.DateTime dateCreatedField;
        
        private string schemaVersionField;

        private string configuratorVersionField;

        public override string ToString() {
            return string.Format("{1} configuration {0}", base.ToString(), this.SourceType);
        }

        public override bool IsSuitedToQuery(IDWQuery query) {
            var ok = base.IsSuitedToQuery(query);

            var printerConfigurationQuery = query as PrinterConfigurationQuery;
            if (printerConfigurationQuery == null)
                return ok;

            ok &= !printerConfigurationQuery.Active.HasValue || this.Active == printerConfigurationQuery.Active.GetValueOrDefault() && printerConfigurationQuery.Active.HasValue;
            ok &= !printerConfigurationQuery.Timestamp.HasValue || this.Timestamp > printerConfigurationQuery.Timestamp;
            ok &= printerConfigurationQuery.SourceType.HasValue ? SourceType == printerConfigurationQuery.SourceType.Value : true;
            ok &= (printerConfigurationQuery.SourceTypes != null && printerConfigurationQuery.SourceTypes.Count > 0 ? printerConfigurationQuery.SourceTypes.Contains(SourceType) : true);
            ok &= !string.IsNullOrEmpty(printerConfigurationQuery.IndexingFromMetadata) ? IndexingFromMetadata == printerConfigurationQuery.IndexingFromMetadata : true;

            return ok;
        }

        public ConfiguredActivity GetConfiguredActivity(ProcessType processType) {
            ConfiguredActivity configuredActivity = null;
            foreach (var o in this.ConfiguredActivities){
                if (o.Type == processType){
                    configuredActivity = o;
                    break;
                }
            }
            return configuredActivity;
        }

        public void SetActivityStatus(ProcessType processType, bool isEnabled){
            ConfiguredActivity configuredActivity = GetConfiguredActivity(processType);

            if (configuredActivity != null){
                configuredActivity.Configured = isEnabled;
            }
        }

        public PrinterConfigurationHeader() {
            this.isValidField = false;
            this.schemaVersionField = "6.0";
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.DWImage Thumbnail {
            get {
                return this.thumbnailField;
            }
            set {
                this.thumbnailField = value;
                this.RaisePropertyChanged("Thumbnail");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlArrayItemAttribute("Activity", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<ConfiguredActivity> ConfiguredActivities {
            get {
                return this.configuredActivitiesField;
            }
            set {
                this.configuredActivitiesField = value;
                this.RaisePropertyChanged("ConfiguredActivities");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.DocumentSourceType SourceType {
            get {
                return this.sourceTypeField;
            }
            set {
                this.sourceTypeField = value;
                this.RaisePropertyChanged("SourceType");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IndexingFromMetadata {
            get {
                return this.indexingFromMetadataField;
            }
            set {
                this.indexingFromMetadataField = value;
                this.RaisePropertyChanged("IndexingFromMetadata");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StoreTargetName {
            get {
                return this.storeTargetNameField;
            }
            set {
                this.storeTargetNameField = value;
                this.RaisePropertyChanged("StoreTargetName");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                this.RaisePropertyChanged("Active");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsValid {
            get {
                return this.isValidField;
            }
            set {
                this.isValidField = value;
                this.RaisePropertyChanged("IsValid");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
                this.RaisePropertyChanged("Timestamp");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DateCreated {
            get {
                return this.dateCreatedField;
            }
            set {
                this.dateCreatedField = value;
                this.RaisePropertyChanged("DateCreated");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SchemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
                this.RaisePropertyChanged("SchemaVersion");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConfiguratorVersion {
            get {
                return this.configuratorVersionField;
            }
            set {
                this.configuratorVersionField = value;
                this.RaisePropertyChanged("ConfiguratorVersion");
            }
        }
    }
}

#pragma warning restore 1591
