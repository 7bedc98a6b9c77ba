namespace RalviVik.Notification.Settings
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/notification", AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/notification")]
    public enum DocumentChangeRuleKind {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Store,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Update,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StoreAndUpdate,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/notification", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/notification")]
    public enum IntervalType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Minutes,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hours,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Days,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Weeks,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/notification", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/notification")]
    public enum RecipientType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Field,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/notification", AnonymousType=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/notification")]
    public enum SimpleFilterCombine {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        And,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Or,
    }
}
