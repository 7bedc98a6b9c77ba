using System.Collections.Generic;
using System.Xml.Serialization;

namespace RalviVik.Platform.Contracts.Model {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4652.16642")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/schema/public/services/platform")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/schema/public/services/platform", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Dialog : DialogInfo {
        
        private System.Collections.Generic.List<DialogField> fieldsField;
        
        private DocumentsQuery queryField;
        
        private System.Collections.Generic.List<DialogExpressionCondition> conditionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Field", IsNullable=false)]
        public System.Collections.Generic.List<DialogField> Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
                RaisePropertyChanged("Fields");
            }
        }
        
        /// <remarks/>
        public DocumentsQuery Query {
            get {
                return this.queryField;
            }
            set {
                this.queryField = value;
                RaisePropertyChanged("Query");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Conditions")]
        public System.Collections.Generic.List<DialogExpressionCondition> Conditions {
            get {
                return this.conditionsField;
            }
            set {
                this.conditionsField = value;
                RaisePropertyChanged("Conditions");
            }
        }
    }
}
