namespace RalviVik.EMailArchivingService.Settings
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using RalviVik.WAFServices.DataContracts;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable = true)]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    public class ImapConnectionHeader : ConfigurationHeader, IEquatable<ImapConnectionHeader>
    {
        public override Boolean IsSuitedToQuery(IDWQuery query)
        {
            Boolean result = base.IsSuitedToQuery(query);
            ImportConfigurationQuery importConfigurationQuery = query as ImportConfigurationQuery;
            if (importConfigurationQuery == null) return result;

            result &= importConfigurationQuery.Active.HasValue
                ? importConfigurationQuery.Active.Value == this.Active
                : true;

            return result;
        }

        public override string ToString()
        {
            return String.Format("IMAP connection " + base.ToString());
        }

        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(obj, null)) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            if (this.GetType() != obj.GetType()) return false;

            return Equals(obj as ImapConnectionHeader);
        }

        public Boolean Equals(ImapConnectionHeader other)
        {
            if (this.Active != other.Active) return false;
            if (this.Description != other.Description) return false;
            if (this.Guid != other.Guid) return false;
            if (this.ID != other.ID) return false;
            if (this.Name != other.Name) return false;
            if (this.Timestamp != other.Timestamp) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return Active.GetHashCode()
                ^ (!String.IsNullOrEmpty(Description) ? Description.GetHashCode() : 0)
                ^ Guid.GetHashCode()
                ^ (ID.HasValue ? ID.GetHashCode() : 0)
                ^ (!String.IsNullOrEmpty(Name) ? Name.GetHashCode() : 0)
                ^ Timestamp.GetHashCode();
        }
    }
}
