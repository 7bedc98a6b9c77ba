using System.Xml.Serialization;
namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class PrinterProcessConfig : ProcessConfig {
        
        private PrinterProcessConfigErrorStoreTarget errorStoreTargetField;
        
        private bool printWithoutOverlayField;
        
        private bool printWithoutOverlayFieldSpecified;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PrinterProcessConfigErrorStoreTarget ErrorStoreTarget {
            get {
                return this.errorStoreTargetField;
            }
            set {
                this.errorStoreTargetField = value;
                this.RaisePropertyChanged("ErrorStoreTarget");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrintWithoutOverlay {
            get {
                return this.printWithoutOverlayField;
            }
            set {
                this.printWithoutOverlayField = value;
                this.RaisePropertyChanged("PrintWithoutOverlay");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrintWithoutOverlaySpecified {
            get {
                return this.printWithoutOverlayFieldSpecified;
            }
            set {
                this.printWithoutOverlayFieldSpecified = value;
                this.RaisePropertyChanged("PrintWithoutOverlaySpecified");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class PrinterProcessConfigErrorStoreTarget : StoreTarget {
        
        private RecognitionTargetBase itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("BasketTarget", typeof(BasketTarget))]
        [System.Xml.Serialization.XmlElementAttribute("FileCabinetTarget", typeof(FileCabinetTarget))]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecognitionTargetBase Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
    }
}
