namespace RalviVik.WAFServices.DataContracts.WAF {
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.vendor.example/settings/waf")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.vendor.example/settings/waf", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.vendor.example/settings/waf")]
    public class PluginLinkType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<LicenseType> requiredLicensesField;
        
        private RequiredRightsType requiredRightsField;
        
        private ObservableCollection<ParameterType> startupParametersField;
        
        private string linkIDField;
        
        private string pluginIDField;
        
        private bool needsLoginField;
        
        private string linkTitleTIDField;
        
        private string linkTitleField;
        
        private string linkDescriptionTIDField;
        
        private string linkDescriptionField;

        private string iconUrlField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("License", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<LicenseType> RequiredLicenses {
            get {
                return this.requiredLicensesField;
            }
            set {
                this.requiredLicensesField = value;
                this.RaisePropertyChanged("RequiredLicenses");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequiredRightsType RequiredRights {
            get {
                return this.requiredRightsField;
            }
            set {
                this.requiredRightsField = value;
                this.RaisePropertyChanged("RequiredRights");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<ParameterType> StartupParameters {
            get {
                return this.startupParametersField;
            }
            set {
                this.startupParametersField = value;
                this.RaisePropertyChanged("StartupParameters");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkID {
            get {
                return this.linkIDField;
            }
            set {
                this.linkIDField = value;
                this.RaisePropertyChanged("LinkID");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PluginID {
            get {
                return this.pluginIDField;
            }
            set {
                this.pluginIDField = value;
                this.RaisePropertyChanged("PluginID");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedsLogin {
            get {
                return this.needsLoginField;
            }
            set {
                this.needsLoginField = value;
                this.RaisePropertyChanged("NeedsLogin");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkTitleTID {
            get {
                return this.linkTitleTIDField;
            }
            set {
                this.linkTitleTIDField = value;
                this.RaisePropertyChanged("LinkTitleTID");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkTitle {
            get {
                return this.linkTitleField;
            }
            set {
                this.linkTitleField = value;
                this.RaisePropertyChanged("LinkTitle");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkDescriptionTID {
            get {
                return this.linkDescriptionTIDField;
            }
            set {
                this.linkDescriptionTIDField = value;
                this.RaisePropertyChanged("LinkDescriptionTID");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkDescription {
            get {
                return this.linkDescriptionField;
            }
            set {
                this.linkDescriptionField = value;
                this.RaisePropertyChanged("LinkDescription");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IconUrl {
            get {
                return this.iconUrlField;
            }
            set {
                this.iconUrlField = value;
                this.RaisePropertyChanged("IconUrl");
            }
        }

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null))
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
    }
}
