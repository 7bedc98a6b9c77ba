namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;
    
    

    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.example/settings/notification")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEqual))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LessOrEqual))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Less))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(More))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MoreOrEqual))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contains))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Begins))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ends))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Equal))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Different))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.example/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.example/settings/notification", IsNullable=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Equal)), System.Runtime.Serialization.KnownTypeAttribute(typeof(NotEqual)), System.Runtime.Serialization.KnownTypeAttribute(typeof(LessOrEqual)), System.Runtime.Serialization.KnownTypeAttribute(typeof(Less)), System.Runtime.Serialization.KnownTypeAttribute(typeof(More)), System.Runtime.Serialization.KnownTypeAttribute(typeof(MoreOrEqual)), System.Runtime.Serialization.KnownTypeAttribute(typeof(Contains)), System.Runtime.Serialization.KnownTypeAttribute(typeof(Begins)), System.Runtime.Serialization.KnownTypeAttribute(typeof(Ends)), System.Runtime.Serialization.KnownTypeAttribute(typeof(Different))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class BinaryCondition : FieldCondition {
    }
}
