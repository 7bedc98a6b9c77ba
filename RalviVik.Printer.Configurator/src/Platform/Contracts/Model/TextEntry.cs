using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
namespace RalviVik.Platform.Contracts.Model {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4652.16642")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/schema/public/services/platform")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/schema/public/services/platform", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]  
    public class TextEntry: EntryBase {
        private Font fontField;
        private string valueField;
        private AnnotationRectangle locationField;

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
        
        public AnnotationRectangle Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
    }
}
