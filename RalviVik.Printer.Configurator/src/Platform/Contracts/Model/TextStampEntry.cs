using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
namespace RalviVik.Platform.Contracts.Model {
    [System.Diagnostics.DebuggerStepThroughAttribute()]  
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4652.16642")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/schema/public/services/platform")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/schema/public/services/platform", IsNullable=true)]
    public class TextStampEntry: StampBase {
        private Font fontField;
        private string valueField;

        public Font Font {
            get {
                return this.fontField;
            }
            set {
                this.fontField = value;
                this.RaisePropertyChanged("Font");
            }
        }
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
    }
}
