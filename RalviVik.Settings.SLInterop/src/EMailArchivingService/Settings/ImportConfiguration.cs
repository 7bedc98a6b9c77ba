namespace RalviVik.EMailArchivingService.Settings
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using RalviVik.WAFServices.DataContracts;
    using RalviVik.WAFServices.DataContracts.WebBaskets;
    using FileCabinet = RalviVik.WAFServices.DataContracts.ConnectToOutlook.FileCabinet;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    [XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable = true)]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    public class ImportConfiguration : INotifyPropertyChanged, IDWHeaderSetting<ImportConfigurationHeader>, IDWQuerySetting, IEquatable<ImportConfiguration>
    {
        private ImportConfigurationHeader headerField;

        private FileCabinet fileCabinetField;

        private ImportConfigurationFilter filterField;

        private ArchivingOptions archivingOptionField;

        private DocumentFormats documentConversionField;

        private System.Collections.Generic.List<string> foldersField;

        private WebBasket defaultWebBasketField;

        private ArchivingModes archivingModeField;

        private string moveTargetFolderField;

        [DataMember()]
        public ImportConfigurationHeader Header
        {
            get { return this.headerField; }
            set { this.headerField = value; RaisePropertyChanged("Header"); }
        }

        [DataMember()]
        public FileCabinet FileCabinet
        {
            get { return this.fileCabinetField; }
            set { this.fileCabinetField = value; RaisePropertyChanged("FileCabinet"); }
        }

        [DataMember()]
        public ImportConfigurationFilter Filter
        {
            get { return this.filterField; }
            set { this.filterField = value; RaisePropertyChanged("Filter"); }
        }

        [DataMember()]
        public ArchivingOptions ArchivingOption
        {
            get { return this.archivingOptionField; }
            set { this.archivingOptionField = value; RaisePropertyChanged("ArchivingOption"); }
        }

        [DataMember()]
        public DocumentFormats DocumentConversion
        {
            get { return this.documentConversionField; }
            set { this.documentConversionField = value; RaisePropertyChanged("DocumentConversion"); }
        }

        [DataMember()]
        [XmlArrayItemAttribute("Folder", IsNullable=false)]
        public System.Collections.Generic.List<string> Folders
        {
            get { return this.foldersField; }
            set { this.foldersField = value; RaisePropertyChanged("Folders"); }
        }

        [DataMember()]
        public WebBasket DefaultWebBasket
        {
            get { return this.defaultWebBasketField; }
            set { this.defaultWebBasketField = value; RaisePropertyChanged("DefaultWebBasket"); }
        }

        [DataMember()]
        public ArchivingModes ArchivingMode
        {
            get { return this.archivingModeField; }
            set { this.archivingModeField = value; RaisePropertyChanged("ArchivingMode"); }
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

        public Boolean IsSuitedToQuery(IDWQuery query)
        {
            return this.Header.IsSuitedToQuery(query);
        }

        public override string ToString()
        {
            return String.Format("Import Configuration \n    Header:\n        {0}", this.Header);
        }

        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(obj, null)) return false;
            if (Object.ReferenceEquals(this, obj)) return true;
            if (this.GetType() != obj.GetType()) return false;

            return Equals(obj as ImportConfiguration);
        }

        public bool Equals(ImportConfiguration other)
        {
            try
            {
                if (Comparator.EqualsWithNullCheck(this.Header, other.Header) == false) return false;
                if (ArchivingMode != other.ArchivingMode) return false;
                if (ArchivingOption != other.ArchivingOption) return false;
                if (DocumentConversion != other.DocumentConversion) return false;
                if (Comparator.EqualsWithNullCheck(this.FileCabinet, other.FileCabinet) == false) return false;
                if (Comparator.EqualsWithNullCheck(this.Filter, other.Filter) == false) return false;
                if (MoveTargetFolder != other.MoveTargetFolder) return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return (Header != null ? Header.GetHashCode() : 0)
                 ^ ArchivingMode.GetHashCode()
                 ^ ArchivingOption.GetHashCode()
                 ^ DocumentConversion.GetHashCode()
                 ^ (FileCabinet != null ? FileCabinet.GetHashCode() : 0)
                 ^ (Filter != null ? Filter.GetHashCode() : 0)
                 ^ (!string.IsNullOrEmpty(MoveTargetFolder) ? MoveTargetFolder.GetHashCode() : 0);
        }
    }
}
