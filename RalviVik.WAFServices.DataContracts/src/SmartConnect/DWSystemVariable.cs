using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    public class DWSystemVariable : ConnectionSource {
        
        private DWSystemVariableName nameField;
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public DWSystemVariableName Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        public override void Accept(ConnectionSourceVisitor visitor) {
            visitor.Visit(this);
        }
    }
}
