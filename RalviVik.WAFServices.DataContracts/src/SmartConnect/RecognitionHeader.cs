namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmartConnectHeader))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SmartConnectHeader))]
    public class RecognitionHeader : RalviVik.WAFServices.DataContracts.Common.SettingsHeader {
        
        private string descriptionField;
        
        private RalviVik.WAFServices.DataContracts.Common.KeyDef hotkeyField;
        
        private SourceWindowDef sourceWindowField;
        
        private RecognitionTarget targetField;

        private bool activeField;
        
        private bool isValidField;
        
        private System.DateTime lastModifiedField;
        
        private RecognitionTechnology defaultRecognitionTechnologyField;

        private System.Guid defaultOCRSettingsGuidField;
        
        public RecognitionHeader() {
            this.activeField = true;
            this.isValidField = false;
            this.lastModifiedField = new System.DateTime(633663648000000000L);
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.KeyDef Hotkey {
            get {
                return this.hotkeyField;
            }
            set {
                this.hotkeyField = value;
                this.RaisePropertyChanged("Hotkey");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SourceWindowDef SourceWindow {
            get {
                return this.sourceWindowField;
            }
            set {
                this.sourceWindowField = value;
                this.RaisePropertyChanged("SourceWindow");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecognitionTarget Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
                this.RaisePropertyChanged("Target");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                this.RaisePropertyChanged("Active");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "2009-01-01T00:00:00")]
        public System.DateTime LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
                this.RaisePropertyChanged("LastModified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecognitionTechnology DefaultRecognitionTechnology {
            get {
                return this.defaultRecognitionTechnologyField;
            }
            set {
                this.defaultRecognitionTechnologyField = value;
                this.RaisePropertyChanged("DefaultRecognitionTechnology");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DefaultOCRSettingsGuid {
            get {
                return this.defaultOCRSettingsGuidField;
            }
            set {
                this.defaultOCRSettingsGuidField = value;
                this.RaisePropertyChanged("DefaultOCRSettingsGuid");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    public class SmartConnectHeader : RecognitionHeader {
        
        private System.DateTime m_LastAccessed;
        
        private bool m_IsDefaultName;
        
        private SmartConnectType smartConnectTypeField;

        private ExtractionEngine defaultExtractionEngineField;
        
        public SmartConnectHeader() {
            this.smartConnectTypeField = SmartConnectType.SmartSearch;
            this.defaultExtractionEngineField = ExtractionEngine.Undefined;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DefaultValueAttribute(SmartConnectType.SmartSearch)]
        public SmartConnectType SmartConnectType {
            get {
                return this.smartConnectTypeField;
            }
            set {
                this.smartConnectTypeField = value;
                this.RaisePropertyChanged("SmartConnectType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime LastAccessed {
            get {
                return this.m_LastAccessed;
            }
            set {
                this.m_LastAccessed = value;
                this.RaisePropertyChanged("LastAccessed");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDefaultName {
            get {
                return this.m_IsDefaultName;
            }
            set {
                this.m_IsDefaultName = value;
                this.RaisePropertyChanged("IsDefaultName");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string HotKeyString {
            get {
                if ((this.Hotkey.Key == System.Windows.Input.Key.None) 
                            || (this.Hotkey.Modifiers == System.Windows.Input.ModifierKeys.None))
                    return @"-";
                
                return this.Hotkey.Modifiers + @"+" + this.Hotkey.Key;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DescriptionText {
            get {
                if (this.Description != null && this.Description.Equals(string.Empty))
                    return @"-";

                return this.Description;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DefaultValueAttribute(ExtractionEngine.Undefined)]
        public ExtractionEngine DefaultExtractionEngine {
            get {
                return this.defaultExtractionEngineField;
            }
            set {
                this.defaultExtractionEngineField = value;
                this.RaisePropertyChanged("DefaultExtractionEngine");
            }
        }
        
        public SmartConnectHeader(SmartConnectType smartConnectType) 
            : this() {
            // These are the default settings:
            Guid = Guid.NewGuid();
            DefaultRecognitionTechnology = RecognitionTechnology.Native;
            DefaultOCRSettingsGuid = Guid.Empty;
            Description = string.Empty;
            Hotkey = new WAFServices.DataContracts.Common.KeyDef();
            LastModified = DateTime.Now;
            SmartConnectType = smartConnectType;
            SourceWindow = new SourceWindowDef();
            Target = new RecognitionTarget();
            IsDefaultName = true;
        }
        
        public override bool IsSuitedToQuery(RalviVik.WAFServices.DataContracts.IDWQuery query) {
            bool base_result = base.IsSuitedToQuery( query );
            SmartConnectQuery scquery = query as SmartConnectQuery;
            if (scquery == null)
                return base_result;

            base_result &= scquery.Active.HasValue ? Active == scquery.Active.Value : true;
            base_result &= scquery.DialogID.HasValue ? Target.DialogGuid == scquery.DialogID.Value : true;

            if (scquery.SCType.HasValue) {
                switch (scquery.SCType.Value) {
                    case SmartConnectQueryType.SmartIndexEnhancement:
                            base_result &= SmartConnectType == SmartConnectType.SmartIndexEnhancement;
                            break;
                    case SmartConnectQueryType.SmartSearch:
                            base_result &= SmartConnectType == SmartConnectType.SmartSearch;
                            break;
                    case SmartConnectQueryType.SmartStore:
                            base_result &= SmartConnectType == SmartConnectType.SmartStore;
                            break;
                    default:
                            break;
                }
            }
            base_result &= !string.IsNullOrEmpty(scquery.WindowTitleMatchString) 
                                    ? string.Compare(SourceWindow.WindowTitleMatchExpression, scquery.WindowTitleMatchString, System.StringComparison.InvariantCultureIgnoreCase) == 0 
                                    : true;
            return base_result;
        }
    }
}
