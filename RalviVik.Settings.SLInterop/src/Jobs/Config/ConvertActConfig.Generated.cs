using System.Xml.Serialization;
namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class ConvertActConfig : ProcessConfig {
        
        private DocConversionTargetType targetTypeField;
        
        private bool recreatePdfField;
        
        public ConvertActConfig() {
            this.recreatePdfField = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DocConversionTargetType TargetType {
            get {
                return this.targetTypeField;
            }
            set {
                this.targetTypeField = value;
                this.RaisePropertyChanged("TargetType");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecreatePdf {
            get {
                return this.recreatePdfField;
            }
            set {
                this.recreatePdfField = value;
                this.RaisePropertyChanged("RecreatePdf");
            }
        }
    }
}
