namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;
    
    
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.example/settings/notification")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.example/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.example/settings/notification", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MoreOrEqual : BinaryCondition {
    }
}
