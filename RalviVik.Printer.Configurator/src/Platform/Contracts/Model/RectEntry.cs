using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace RalviVik.Platform.Contracts.Model {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4652.16642")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/schema/public/services/platform")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/schema/public/services/platform", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]  
    public class RectEntry: EntryBase {
        private AnnotationRectangle locationField;
        private bool filledField;
        private bool ellipseField;

        public RectEntry() {
            this.filledField = true;
            this.ellipseField = false;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]  
        [System.ComponentModel.DefaultValueAttribute(true)]  
        public bool Filled {
            get {
                return this.filledField;
            }
            set {
                this.filledField = value;
                this.RaisePropertyChanged("Filled");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]  
        [System.ComponentModel.DefaultValueAttribute(false)]  
        public bool Ellipse {
            get {
                return this.ellipseField;
            }
            set {
                this.ellipseField = value;
                this.RaisePropertyChanged("Ellipse");
            }
        }
    }
}
