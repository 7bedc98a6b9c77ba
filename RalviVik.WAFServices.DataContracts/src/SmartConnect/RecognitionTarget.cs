namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using RalviVik.WAFServices.DataContracts.FileCabinet;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecognitionTargetBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecognitionTarget))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RecognitionTargetBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RecognitionTarget))]
    public abstract class StoreTarget : System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecognitionTarget))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RecognitionTarget))]
    public class RecognitionTargetBase : StoreTarget {
        
        private System.Guid fileCabinetGuidField;
        
        private string fileCabinetNameField;
        
        private System.Guid dialogGuidField;
        
        private DWDialogTypes dialogTypeField;
        
        private string dialogNameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FileCabinetGuid {
            get {
                return this.fileCabinetGuidField;
            }
            set {
                this.fileCabinetGuidField = value;
                this.RaisePropertyChanged("FileCabinetGuid");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileCabinetName {
            get {
                return this.fileCabinetNameField;
            }
            set {
                this.fileCabinetNameField = value;
                this.RaisePropertyChanged("FileCabinetName");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DialogGuid {
            get {
                return this.dialogGuidField;
            }
            set {
                this.dialogGuidField = value;
                this.RaisePropertyChanged("DialogGuid");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DWDialogTypes DialogType {
            get {
                return this.dialogTypeField;
            }
            set {
                this.dialogTypeField = value;
                this.RaisePropertyChanged("DialogType");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DialogName {
            get {
                return this.dialogNameField;
            }
            set {
                this.dialogNameField = value;
                this.RaisePropertyChanged("DialogName");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class RecognitionTarget : RecognitionTargetBase {
        
        private ObservableCollection<RecognitionField> fieldsField;

        [XmlIgnore]
        public DialogHeader Header { get; set; }

        public RecognitionTarget() {
            this.Fields = new ObservableCollection<RecognitionField>();
            this.FileCabinetName = string.Empty;
            this.DialogName = string.Empty;
        }
        
        [XmlArrayItem("Field", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<RecognitionField> Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
                this.RaisePropertyChanged("Fields");
            }
        }
    }
}
