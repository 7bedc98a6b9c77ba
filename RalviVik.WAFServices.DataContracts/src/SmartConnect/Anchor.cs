namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class Anchor : Element {
        
        private string textField;
        
        public Anchor() {
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AnchorDef DefinitionCasted {
            get {
                return this.Definition as AnchorDef;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double AbsoluteTop {
            get {
                return this.BoundingBox.Top + this.RelativeContainer.Top;
            }
            set {
                this.BoundingBox.Top = value - this.RelativeContainer.Top;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double AbsoluteLeft {
            get {
                return this.BoundingBox.Left + this.RelativeContainer.Left;
            }
            set {
                this.BoundingBox.Left = value - this.RelativeContainer.Left;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
    }
}
