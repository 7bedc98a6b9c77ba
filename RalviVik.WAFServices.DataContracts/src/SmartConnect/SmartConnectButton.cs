namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmartConnectButton))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SmartConnectButton))]
    public abstract class DWControl : Element {
        public DWControl() {
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ControlDef DefinitionCasted {
            get {
                return this.Definition as ControlDef;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    public class SmartConnectButton : DWControl {
        public SmartConnectButton() {
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SmartConnectButtonDef DefinitionCasted {
            get {
                return this.Definition as SmartConnectButtonDef;
            }
        }
    }
}
