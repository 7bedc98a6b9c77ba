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
    public class SmartConnectButtonDef : ControlDef {
        
        private string captionField;
        
        private string iconNameField;
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string Caption {
            get {
                return this.captionField;
            }
            set {
                this.captionField = value;
                this.RaisePropertyChanged("Caption");
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string IconName {
            get {
                return this.iconNameField;
            }
            set {
                this.iconNameField = value;
                this.RaisePropertyChanged("IconName");
            }
        }
    }
}
