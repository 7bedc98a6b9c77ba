using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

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
    public class Relationship : Relation
    {
        private RelationRight rightField;

        public Relationship() : base()
        {
        }

        public Relationship(Guid sourceID, RelationSettingsType sourceType, Guid targetID, RelationSettingsType targetType, RelationRight right) : base(sourceID, sourceType,targetID,targetType)
        {
            this.Right = right;
        }

        public override string ToString()
        {
            return string.Format("{0} {1}", this.Right, base.ToString());
        }

        public override bool Equals(object obj)
        {
            Relationship rel = obj as Relationship;
            if (rel == null) return false;

            return base.Equals(obj) && (this.Right == rel.Right);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ this.Right.GetHashCode();
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public RelationRight Right
        {
            get
            {
                return this.rightField;
            }
            set
            {
                this.rightField = value;
            }
        }
    }
}
