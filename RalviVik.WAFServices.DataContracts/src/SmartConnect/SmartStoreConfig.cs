using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=true)]
    public class SmartStoreConfig : RecognitionProcessConfig {
        
        private bool showStoreDialogField;
        
        private bool showDocumentField;
        
        private bool deleteStoredFilesFromClientField;
        
        private bool allowMultipleFilesField;
        
        private System.Guid smartConnectButtonDefGuidField;
        
        private DocCreationMode docCreationModeField;
        
        private FileOrderingMode fileOrderingModeField;
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public bool ShowStoreDialog {
            get {
                return this.showStoreDialogField;
            }
            set {
                this.showStoreDialogField = value;
                this.RaisePropertyChanged("ShowStoreDialog");
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public bool ShowDocument {
            get {
                return this.showDocumentField;
            }
            set {
                this.showDocumentField = value;
                this.RaisePropertyChanged("ShowDocument");
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public bool DeleteStoredFilesFromClient {
            get {
                return this.deleteStoredFilesFromClientField;
            }
            set {
                this.deleteStoredFilesFromClientField = value;
                this.RaisePropertyChanged("DeleteStoredFilesFromClient");
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public bool AllowMultipleFiles {
            get {
                return this.allowMultipleFilesField;
            }
            set {
                this.allowMultipleFilesField = value;
                this.RaisePropertyChanged("AllowMultipleFiles");
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public System.Guid SmartConnectButtonDefGuid {
            get {
                return this.smartConnectButtonDefGuidField;
            }
            set {
                this.smartConnectButtonDefGuidField = value;
                this.RaisePropertyChanged("SmartConnectButtonDefGuid");
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public DocCreationMode DocCreationMode {
            get {
                return this.docCreationModeField;
            }
            set {
                this.docCreationModeField = value;
                this.RaisePropertyChanged("DocCreationMode");
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public FileOrderingMode FileOrderingMode {
            get {
                return this.fileOrderingModeField;
            }
            set {
                this.fileOrderingModeField = value;
                this.RaisePropertyChanged("FileOrderingMode");
            }
        }
    }
}
