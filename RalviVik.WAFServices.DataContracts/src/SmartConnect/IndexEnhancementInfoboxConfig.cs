using System.Diagnostics;
using System.Xml.Serialization;


namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/recognition/smartconnect")]
    public class IndexEnhancementInfoboxConfig : IndexEnhancementTargetConfig {
        
        private bool executeOnDialogOpenedField;
        
        private bool executeOnDialogOpenedFieldSpecified;
        
        private bool autoSaveChangesField;
        
        private bool autoSaveChangesFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExecuteOnDialogOpened {
            get {
                return this.executeOnDialogOpenedField;
            }
            set {
                this.executeOnDialogOpenedField = value;
                this.RaisePropertyChanged("ExecuteOnDialogOpened");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExecuteOnDialogOpenedSpecified {
            get {
                return this.executeOnDialogOpenedFieldSpecified;
            }
            set {
                this.executeOnDialogOpenedFieldSpecified = value;
                this.RaisePropertyChanged("ExecuteOnDialogOpenedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoSaveChanges {
            get {
                return this.autoSaveChangesField;
            }
            set {
                this.autoSaveChangesField = value;
                this.RaisePropertyChanged("AutoSaveChanges");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoSaveChangesSpecified {
            get {
                return this.autoSaveChangesFieldSpecified;
            }
            set {
                this.autoSaveChangesFieldSpecified = value;
                this.RaisePropertyChanged("AutoSaveChangesSpecified");
            }
        }
    }
}
