namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class EmailActConfig : ProcessConfig {
        
        private ServerConnection emailServerField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> tosField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> ccsField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> bccsField;
        
        private string subjectField;
        
        private string bodyField;
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private string attachmentNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServerConnection EmailServer {
            get {
                return this.emailServerField;
            }
            set {
                this.emailServerField = value;
                this.RaisePropertyChanged("EmailServer");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("EmailAddress", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Tos {
            get {
                return this.tosField;
            }
            set {
                this.tosField = value;
                this.RaisePropertyChanged("Tos");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("EmailAddress", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Ccs {
            get {
                return this.ccsField;
            }
            set {
                this.ccsField = value;
                this.RaisePropertyChanged("Ccs");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("EmailAddress", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Bccs {
            get {
                return this.bccsField;
            }
            set {
                this.bccsField = value;
                this.RaisePropertyChanged("Bccs");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
                this.RaisePropertyChanged("Subject");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
                this.RaisePropertyChanged("Body");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
                this.RaisePropertyChanged("Enabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
                this.RaisePropertyChanged("EnabledSpecified");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttachmentName {
            get {
                return this.attachmentNameField;
            }
            set {
                this.attachmentNameField = value;
                this.RaisePropertyChanged("AttachmentName");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class ServerConnection : System.ComponentModel.INotifyPropertyChanged {
        
        private string serverNameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.serverNameField;
            }
            set {
                this.serverNameField = value;
                this.RaisePropertyChanged("ServerName");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SelectProcessActConfig))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SelectProcessActConfig))]public class EvaluateRuleActConfig : ProcessConfig {
        
        private Rule ruleField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Rule Rule {
            get {
                return this.ruleField;
            }
            set {
                this.ruleField = value;
                this.RaisePropertyChanged("Rule");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecognitionTargetBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileCabinetTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BasketTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecognitionTarget))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RecognitionTargetBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BasketTarget))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RecognitionTarget))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FileCabinetTarget))]
    public abstract class StoreTarget : System.ComponentModel.INotifyPropertyChanged {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileCabinetTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BasketTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecognitionTarget))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BasketTarget))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RecognitionTarget))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FileCabinetTarget))]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class IndexAssignment : System.ComponentModel.INotifyPropertyChanged {
        
        private RalviVik.WAFServices.DataContracts.Common.ValueBin valueBinField;
        
        private string targetFieldNameField;
        
        private RalviVik.WAFServices.DataContracts.Common.DWFieldType fieldTypeField;
        
        private bool errorWhenNullField;
        
        public IndexAssignment() {
            this.errorWhenNullField = false;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.ValueBin ValueBin {
            get {
                return this.valueBinField;
            }
            set {
                this.valueBinField = value;
                this.RaisePropertyChanged("ValueBin");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TargetFieldName {
            get {
                return this.targetFieldNameField;
            }
            set {
                this.targetFieldNameField = value;
                this.RaisePropertyChanged("TargetFieldName");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.DWFieldType FieldType {
            get {
                return this.fieldTypeField;
            }
            set {
                this.fieldTypeField = value;
                this.RaisePropertyChanged("FieldType");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ErrorWhenNull {
            get {
                return this.errorWhenNullField;
            }
            set {
                this.errorWhenNullField = value;
                this.RaisePropertyChanged("ErrorWhenNull");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class IndexAndStoreActConfig : ProcessConfig {
        
        private IndexActConfig indexActConfigField;
        
        private StoreActConfig storeActConfigField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IndexActConfig IndexActConfig {
            get {
                return this.indexActConfigField;
            }
            set {
                this.indexActConfigField = value;
                this.RaisePropertyChanged("IndexActConfig");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StoreActConfig StoreActConfig {
            get {
                return this.storeActConfigField;
            }
            set {
                this.storeActConfigField = value;
                this.RaisePropertyChanged("StoreActConfig");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class StoreActConfig : ProcessConfig {
        
        private StoreActConfigTarget targetField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StoreActConfigTarget Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
                this.RaisePropertyChanged("Target");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class StoreActConfigTarget : StoreTarget {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class BasketTarget : RecognitionTargetBase {
        
        private string basketNameField;
        
        private System.Guid basketGuidField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BasketName {
            get {
                return this.basketNameField;
            }
            set {
                this.basketNameField = value;
                this.RaisePropertyChanged("BasketName");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid BasketGuid {
            get {
                return this.basketGuidField;
            }
            set {
                this.basketGuidField = value;
                this.RaisePropertyChanged("BasketGuid");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class FileCabinetTarget : RecognitionTargetBase {
        private bool storeAutomaticallyField;
        
        private bool storeAutomaticallyFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StoreAutomatically {
            get {
                return this.storeAutomaticallyField;
            }
            set {
                this.storeAutomaticallyField = value;
                this.RaisePropertyChanged("StoreAutomatically");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StoreAutomaticallySpecified {
            get {
                return this.storeAutomaticallyFieldSpecified;
            }
            set {
                this.storeAutomaticallyFieldSpecified = value;
                this.RaisePropertyChanged("StoreAutomaticallySpecified");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class PrintActConfig : ProcessConfig {
        
        private PrinterConnection printerConnectionField;
        
        private System.Collections.ObjectModel.ObservableCollection<PrintFile> printAdditionalFilesField;
        
        private byte[] deviceSettingsBlobField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PrinterConnection PrinterConnection {
            get {
                return this.printerConnectionField;
            }
            set {
                this.printerConnectionField = value;
                this.RaisePropertyChanged("PrinterConnection");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<PrintFile> PrintAdditionalFiles {
            get {
                return this.printAdditionalFilesField;
            }
            set {
                this.printAdditionalFilesField = value;
                this.RaisePropertyChanged("PrintAdditionalFiles");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] DeviceSettingsBlob {
            get {
                return this.deviceSettingsBlobField;
            }
            set {
                this.deviceSettingsBlobField = value;
                this.RaisePropertyChanged("DeviceSettingsBlob");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class PrinterConnection : System.ComponentModel.INotifyPropertyChanged {
        
        private string printerNameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrinterName {
            get {
                return this.printerNameField;
            }
            set {
                this.printerNameField = value;
                this.RaisePropertyChanged("PrinterName");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
