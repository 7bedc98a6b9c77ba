namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;
    
    
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.example/settings/notification")]

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEmpty))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Changed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Empty))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.example/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.example/settings/notification", IsNullable=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NotEmpty)), System.Runtime.Serialization.KnownTypeAttribute(typeof(Changed)), System.Runtime.Serialization.KnownTypeAttribute(typeof(Empty))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class Function : FieldCondition {
        
        private string paramsField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Params {
            get {
                return this.paramsField;
            }
            set {
                this.paramsField = value;
            }
        }
    }
}
