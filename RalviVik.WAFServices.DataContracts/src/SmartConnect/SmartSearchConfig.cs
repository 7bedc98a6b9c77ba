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
    public class SmartSearchConfig : RecognitionProcessConfig {
        
        // Read by 045 (WebIntegration).
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public bool AlwaysOpenResultList { get; set; }
        
        private bool showSearchDialogField;
        
        private System.Guid smartConnectButtonDefGuidField;
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public bool ShowSearchDialog {
            get {
                return this.showSearchDialogField;
            }
            set {
                this.showSearchDialogField = value;
                this.RaisePropertyChanged("ShowSearchDialog");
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
    }
}
