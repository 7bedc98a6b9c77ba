using System.Xml.Serialization;
namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    public partial class RecognizePrinterProcessDef : PCProcessDef {
        
        private ActivityDef importActivityField;

        private ActivityDef recognizeActivityField;
        
        private ActivityDef selectProcessActivityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ActivityDef ImportActivity {
            get {
                return this.importActivityField;
            }
            set {
                this.importActivityField = value;
                this.RaisePropertyChanged("ImportActivity");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ActivityDef RecognizeActivity {
            get {
                return this.recognizeActivityField;
            }
            set {
                this.recognizeActivityField = value;
                this.RaisePropertyChanged("RecognizeActivity");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ActivityDef SelectProcessActivity {
            get {
                return this.selectProcessActivityField;
            }
            set {
                this.selectProcessActivityField = value;
                this.RaisePropertyChanged("SelectProcessActivity");
            }
        }
    }
}
