namespace RalviVik.EMailArchivingService.Settings
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using RalviVik.WAFServices.DataContracts;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice")]
    public class ImapConnection : INotifyPropertyChanged, IDWHeaderSetting<ImapConnectionHeader>, IDWQuerySetting, IEquatable<ImapConnection>
    {
        private ImapConnectionHeader headerField;

        private System.Collections.Generic.List<ImportConfigurationMapping> importConfigurationMappingsField;

        private string userNameField;

        private string passwordField;

        private string eMailAddressField;

        private bool runOnceField;

        private string timeZoneField;

        private string cultureField;

        private string dWImpersonateUserNameField;

        private string dWLoginTokenField;

        private System.Guid imapServerGuidField;

        private System.Int32 intervalField;

        [DataMember()]
        public ImapConnectionHeader Header
        {
            get { return this.headerField; }
            set { this.headerField = value; RaisePropertyChanged("Header"); }
        }

        [DataMember()]
        [XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<ImportConfigurationMapping> ImportConfigurationMappings
        {
            get { return this.importConfigurationMappingsField; }
            set { this.importConfigurationMappingsField = value; RaisePropertyChanged("ImportConfigurationMappings"); }
        }

        [DataMember()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserName
        {
            get { return this.userNameField; }
            set { this.userNameField = value; RaisePropertyChanged("UserName"); }
        }

        [DataMember()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Password
        {
            get { return this.passwordField; }
            set { this.passwordField = value; RaisePropertyChanged("Password"); }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public string EMailAddress
        {
            get { return this.eMailAddressField; }
            set { this.eMailAddressField = value; RaisePropertyChanged("EMailAddress"); }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public bool RunOnce
        {
            get { return this.runOnceField; }
            set { this.runOnceField = value; RaisePropertyChanged("RunOnce"); }
        }

        [DataMember()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TimeZone
        {
            get { return this.timeZoneField; }
            set { this.timeZoneField = value; RaisePropertyChanged("TimeZone"); }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public string Culture
        {
            get { return this.cultureField; }
            set { this.cultureField = value; RaisePropertyChanged("Culture"); }
        }

        [DataMember()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DWImpersonateUserName
        {
            get { return this.dWImpersonateUserNameField; }
            set { this.dWImpersonateUserNameField = value; RaisePropertyChanged("DWImpersonateUserName"); }
        }

        [DataMember()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DWLoginToken
        {
            get { return this.dWLoginTokenField; }
            set { this.dWLoginTokenField = value; RaisePropertyChanged("DWLoginToken"); }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public System.Guid ImapServerGuid
        {
            get { return this.imapServerGuidField; }
            set { this.imapServerGuidField = value; RaisePropertyChanged("ImapServerGuid"); }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public System.Int32 Interval
        {
            get { return this.intervalField; }
            set { this.intervalField = value; RaisePropertyChanged("Interval"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var tmp = this.PropertyChanged;
            if ((tmp != null))
            {
                tmp(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public Boolean IsSuitedToQuery(IDWQuery query)
        {
            return this.Header.IsSuitedToQuery(query);
        }

        public override string ToString()
        {
            return String.Format("IMap Connection \n    Header:\n        {0}", this.Header);
        }

        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(obj, null)) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            if (this.GetType() != obj.GetType()) return false;

            return Equals(obj as ImapConnection);
        }

        public bool Equals(ImapConnection other)
        {
            var importConfigurationMappingsComparer = new EnumerableComparer<ImportConfigurationMapping>();
            if (importConfigurationMappingsComparer.Execute(this.ImportConfigurationMappings, other.ImportConfigurationMappings) == false) return false;

            if (Culture != other.Culture) return false;
            if (DWImpersonateUserName != other.DWImpersonateUserName) return false;
            if (DWLoginToken != other.DWLoginToken) return false;
            if (EMailAddress != other.EMailAddress) return false;
            if (Comparator.EqualsWithNullCheck(Header, other.Header) == false) return false;
            if (ImapServerGuid != other.ImapServerGuid) return false;
            if (Interval != other.Interval) return false;
            if (Password != other.Password) return false;
            if (RunOnce != other.RunOnce) return false;
            if (TimeZone != other.TimeZone) return false;
            if (UserName != other.UserName) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return 0
                 ^ (!String.IsNullOrEmpty(Culture) ? Culture.GetHashCode() : 0)
                 ^ (!String.IsNullOrEmpty(DWImpersonateUserName) ? DWImpersonateUserName.GetHashCode() : 0)
                 ^ (!String.IsNullOrEmpty(DWLoginToken) ? DWLoginToken.GetHashCode() : 0)
                 ^ (!String.IsNullOrEmpty(EMailAddress) ? EMailAddress.GetHashCode() : 0)
                 ^ (Header != null ? Header.GetHashCode() : 0)
                 ^ ImapServerGuid.GetHashCode()
                 ^ Interval.GetHashCode()
                 ^ (!String.IsNullOrEmpty(Password) ? Password.GetHashCode() : 0)
                 ^ RunOnce.GetHashCode()
                 ^ (!String.IsNullOrEmpty(TimeZone) ? TimeZone.GetHashCode() : 0)
                 ^ (!String.IsNullOrEmpty(UserName) ? UserName.GetHashCode() : 0);
        }
    }
}
