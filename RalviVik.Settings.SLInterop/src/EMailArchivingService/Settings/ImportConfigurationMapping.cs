namespace RalviVik.EMailArchivingService.Settings
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/emailarchivingservice")]
    public class ImportConfigurationMapping : INotifyPropertyChanged, IEquatable<ImportConfigurationMapping>
    {
        private System.Collections.Generic.List<string> monitoredFoldersField;

        private bool activeField;

        private System.Guid guidField;

        private string moveTargetFolderField;

        [DataMember()]
        [XmlArrayItemAttribute("Folder", IsNullable=false)]
        public System.Collections.Generic.List<string> MonitoredFolders
        {
            get { return this.monitoredFoldersField; }
            set { this.monitoredFoldersField = value; RaisePropertyChanged("MonitoredFolders"); }
        }

        [DataMember()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Active
        {
            get { return this.activeField; }
            set { this.activeField = value; RaisePropertyChanged("Active"); }
        }

        [DataMember()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid Guid
        {
            get { return this.guidField; }
            set { this.guidField = value; RaisePropertyChanged("Guid"); }
        }

        [DataMember()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MoveTargetFolder
        {
            get { return this.moveTargetFolderField; }
            set { this.moveTargetFolderField = value; RaisePropertyChanged("MoveTargetFolder"); }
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

            return Equals(obj as ImportConfigurationMapping);
        }

        public bool Equals(ImportConfigurationMapping other)
        {
            if (this.Active != other.Active) return false;
            if (this.Guid != other.Guid) return false;

            var monitoredFoldersEnumerableComparer = new EnumerableComparer<string>();
            if (monitoredFoldersEnumerableComparer.Execute(this.MonitoredFolders, other.MonitoredFolders) == false) return false;

            if (this.MoveTargetFolder != other.MoveTargetFolder) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return Guid.GetHashCode()
                ^ (MoveTargetFolder != null ? MoveTargetFolder.GetHashCode() : 0);
        }
    }
}
