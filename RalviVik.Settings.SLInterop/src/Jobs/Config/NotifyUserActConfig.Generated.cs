using System.Xml.Serialization;
namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class NotifyUserActConfig : ProcessConfig {
        
        private bool notifyOnSuccessField;
        
        private bool notifyOnSuccessFieldSpecified;
        
        private bool notifyOnFailureField;
        
        private bool notifyOnFailureFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotifyOnSuccess {
            get {
                return this.notifyOnSuccessField;
            }
            set {
                this.notifyOnSuccessField = value;
                this.RaisePropertyChanged("NotifyOnSuccess");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotifyOnSuccessSpecified {
            get {
                return this.notifyOnSuccessFieldSpecified;
            }
            set {
                this.notifyOnSuccessFieldSpecified = value;
                this.RaisePropertyChanged("NotifyOnSuccessSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotifyOnFailure {
            get {
                return this.notifyOnFailureField;
            }
            set {
                this.notifyOnFailureField = value;
                this.RaisePropertyChanged("NotifyOnFailure");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotifyOnFailureSpecified {
            get {
                return this.notifyOnFailureFieldSpecified;
            }
            set {
                this.notifyOnFailureFieldSpecified = value;
                this.RaisePropertyChanged("NotifyOnFailureSpecified");
            }
        }
    }
}
