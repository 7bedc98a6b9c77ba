namespace RalviVik.WAFServices.DataContracts.ConnectToOutlook
{
    using System.Xml.Serialization;

    /// <summary>
    /// Represents the FieldDataProvider type
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook", IsNullable = true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SQLQueryProvider))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FolderLevelProvider))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FixedValueProvider))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileCabinetFieldProvider))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EMailFieldProvider))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PredefinedValueProvider))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RalviVikDALProvider))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressBookProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SQLQueryProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FolderLevelProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FixedValueProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FileCabinetFieldProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EMailFieldProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PredefinedValueProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RalviVikDALProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddressBookProvider))]
    public abstract class FieldDataProvider : object, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
