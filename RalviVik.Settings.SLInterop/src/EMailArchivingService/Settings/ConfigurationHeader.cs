namespace RalviVik.EMailArchivingService.Settings
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using RalviVik.WAFServices.DataContracts.Common;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    [XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable = true)]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    [XmlInclude(typeof(ImportConfigurationHeader))]
    [KnownTypeAttribute(typeof(ImportConfigurationHeader))]
    [XmlInclude(typeof(ImapConnectionHeader))]
    [KnownTypeAttribute(typeof(ImapConnectionHeader))]
    public class ConfigurationHeader : SettingsHeader
    {
        private bool activeField;

        private string descriptionField;

        private System.DateTime timestampField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public bool Active
        {
            get { return this.activeField; }
            set { this.activeField = value; RaisePropertyChanged("Active"); }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; RaisePropertyChanged("Description"); }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public System.DateTime Timestamp
        {
            get { return this.timestampField; }
            set { this.timestampField = value; RaisePropertyChanged("Timestamp"); }
        }
    }
}
