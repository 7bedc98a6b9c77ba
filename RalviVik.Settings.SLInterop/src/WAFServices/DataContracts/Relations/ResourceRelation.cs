using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Relations
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4561.18984")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/relations")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/relations")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/relations", IsNullable = true)]
    public class ResourceRelation : Relation 
    {
        public ResourceRelation() : base()
        {
        }

        public ResourceRelation(Guid sourceID, RelationSettingsType sourceType, Guid targetID, RelationSettingsType targetType) : base(sourceID, sourceType, targetID, targetType)
        {
        }
    }
}
