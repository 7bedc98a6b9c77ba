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
    public class SmartIndexEnhancementConfig : RecognitionProcessConfig {
        
        private bool storeChangesImmediatelyField;
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public bool StoreChangesImmediately {
            get {
                return this.storeChangesImmediatelyField;
            }
            set {
                this.storeChangesImmediatelyField = value;
                this.RaisePropertyChanged("StoreChangesImmediately");
            }
        }
    }
}
