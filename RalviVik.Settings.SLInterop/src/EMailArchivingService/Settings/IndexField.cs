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
    public class IndexField : INotifyPropertyChanged, IEquatable<IndexField>
    {
        private string dBNameField;

        private DWFieldType dWTypeField;

        private string valueField;

        private EMailProperties eMailPropertyField;

        private bool eMailPropertyFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public string DBName
        {
            get { return this.dBNameField; }
            set { this.dBNameField = value; RaisePropertyChanged("DBName"); }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public DWFieldType DWType
        {
            get { return this.dWTypeField; }
            set { this.dWTypeField = value; RaisePropertyChanged("DWType"); }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; RaisePropertyChanged("Value"); }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public EMailProperties EMailProperty
        {
            get { return this.eMailPropertyField; }
            set { this.eMailPropertyField = value; RaisePropertyChanged("EMailProperty"); }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember()]
        public bool EMailPropertySpecified
        {
            get { return this.eMailPropertyFieldSpecified; }
            set { this.eMailPropertyFieldSpecified = value; RaisePropertyChanged("EMailPropertySpecified"); }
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

        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(obj, null)) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            if (this.GetType() != obj.GetType()) return false;

            return Equals(obj as IndexField);
        }

        public bool Equals(IndexField other)
        {
            try
            {
                if (DBName != other.DBName) return false;
                if (this.DWType != other.DWType) return false;
                if (EMailProperty != other.EMailProperty) return false;
                if (EMailPropertySpecified != other.EMailPropertySpecified) return false;
                if (Value != other.Value) return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return (!String.IsNullOrEmpty(DBName) ? DBName.GetHashCode() : 0)
                 ^ DWType.GetHashCode()
                 ^ EMailProperty.GetHashCode()
                 ^ EMailPropertySpecified.GetHashCode()
                 ^ (!String.IsNullOrEmpty(Value) ? Value.GetHashCode() : 0);
        }
    }
}
