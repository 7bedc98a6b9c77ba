namespace RalviVik.Jobs.Config
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    public enum TextRuleOperands {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equals,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contains,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeginsWith,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EndsWith,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotEmpty,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsEmpty,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsDifferentFromPreviousPage,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Is,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContainsNot,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EqualsNot,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImageArea,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Table,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TableArea,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BarCode128,
    }
}
