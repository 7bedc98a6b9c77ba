using System.Xml.Serialization;
namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    public class ConfiguredActivity : System.ComponentModel.INotifyPropertyChanged {
        
        private ProcessType typeField;
        
        private bool configuredField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProcessType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Configured {
            get {
                return this.configuredField;
            }
            set {
                this.configuredField = value;
                this.RaisePropertyChanged("Configured");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
