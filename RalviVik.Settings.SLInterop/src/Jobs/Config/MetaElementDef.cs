namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("MetaElementDef", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaGroupDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaGroupDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaZoneDef))]
    public abstract class MetaElementDef : SourceZoneDef {
    }
}
