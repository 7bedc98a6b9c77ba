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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Relationship))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceRelation))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/relations")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/relations", IsNullable = true)]
    [KnownType(typeof(Relationship))]
    [KnownType(typeof(ResourceRelation))]
    public abstract class Relation
    {
        private System.Guid sourceIDField;

        private RelationSettingsType sourceTypeField;

        private System.Guid targetIDField;

        private RelationSettingsType targetTypeField;

        public Relation()
        {
        }

        public Relation(Guid sourceID, RelationSettingsType sourceType, Guid targetID, RelationSettingsType targetType) : this()
        {
            SourceID = sourceID;
            SourceType = sourceType;
            TargetID = targetID;
            TargetType = targetType;
        }

        public override string ToString()
        {
            return string.Format("{0} to {1} relation  with Source({2}) to Target({3}).", this.SourceType, this.TargetType, this.SourceID, this.TargetID);
        }

        public override int GetHashCode()
        {
            return unchecked(((this.SourceID.GetHashCode() * 397 ^ this.SourceType.GetHashCode()) * 397 ^ this.TargetID.GetHashCode()) * 397 ^ this.TargetType.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            Relation rel = obj as Relation;
            if (rel == null) return false;

            return (
                    (this.SourceID == rel.SourceID) &&
                    (this.SourceType == rel.SourceType) &&
                    (this.TargetID == rel.TargetID) &&
                    (this.TargetType == rel.TargetType)
                );
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SourceID
        {
            get
            {
                return this.sourceIDField;
            }
            set
            {
                this.sourceIDField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RelationSettingsType SourceType
        {
            get
            {
                return this.sourceTypeField;
            }
            set
            {
                this.sourceTypeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TargetID
        {
            get
            {
                return this.targetIDField;
            }
            set
            {
                this.targetIDField = value;
            }
        }

        /// <remarks/>
         [System.Runtime.Serialization.DataMemberAttribute()]
        public RelationSettingsType TargetType
        {
            get
            {
                return this.targetTypeField;
            }
            set
            {
                this.targetTypeField = value;
            }
        }
    }
}
