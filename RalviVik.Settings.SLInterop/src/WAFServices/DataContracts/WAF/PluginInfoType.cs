namespace RalviVik.WAFServices.DataContracts.WAF
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/waf")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/waf")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/waf", IsNullable = true)]
    public class PluginInfoType : System.ComponentModel.INotifyPropertyChanged
    {
        private System.Collections.ObjectModel.ObservableCollection<LicenseType> requiredLicensesField;

        private RequiredRightsType requiredRightsField;

        private System.Collections.ObjectModel.ObservableCollection<ParameterType> startupParametersField;

        private string pluginIDField;

        private string nameField;

        private string nameTIDField;

        private string descriptionField;

        private string descriptionTIDField;

        private string filePathField;

        private ushort maxInstancesField;

        private string iconUrlField;

        public PluginInfoType()
        {
            this.maxInstancesField = ((ushort)(1));
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlArrayItemAttribute("License", IsNullable = false)]
        public System.Collections.ObjectModel.ObservableCollection<LicenseType> RequiredLicenses
        {
            get
            {
                return this.requiredLicensesField;
            }
            set
            {
                this.requiredLicensesField = value;
                this.RaisePropertyChanged("RequiredLicenses");
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequiredRightsType RequiredRights
        {
            get
            {
                return this.requiredRightsField;
            }
            set
            {
                this.requiredRightsField = value;
                this.RaisePropertyChanged("RequiredRights");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter", IsNullable = false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<ParameterType> StartupParameters
        {
            get
            {
                return this.startupParametersField;
            }
            set
            {
                this.startupParametersField = value;
                this.RaisePropertyChanged("StartupParameters");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PluginID
        {
            get { return this.pluginIDField; }
            set
            {
                this.pluginIDField = value;
                this.RaisePropertyChanged("PluginID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get { return this.nameField; }
            set
            {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameTID
        {
            get
            {
                return this.nameTIDField;
            }
            set
            {
                this.nameTIDField = value;
                this.RaisePropertyChanged("NameTID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DescriptionTID
        {
            get
            {
                return this.descriptionTIDField;
            }
            set
            {
                this.descriptionTIDField = value;
                this.RaisePropertyChanged("DescriptionTID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FilePath
        {
            get
            {
                return this.filePathField;
            }
            set
            {
                this.filePathField = value;
                this.RaisePropertyChanged("FilePath");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(ushort), "1")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ushort MaxInstances
        {
            get
            {
                return this.maxInstancesField;
            }
            set
            {
                this.maxInstancesField = value;
                this.RaisePropertyChanged("MaxInstances");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IconUrl
        {
            get
            {
                return this.iconUrlField;
            }
            set
            {
                this.iconUrlField = value;
                this.RaisePropertyChanged("IconUrl");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
