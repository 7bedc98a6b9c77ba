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
    public class PluginCategoryType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<PluginLinkType> pluginLinksField;
        
        private string headerField;
        
        private string headerTIDField;
        
        private bool showWhenEmptyField;

        public PluginCategoryType()
        {
            this.showWhenEmptyField = false;
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("PluginLink", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<PluginLinkType> PluginLinks {
            get {
                return this.pluginLinksField;
            }
            set {
                this.pluginLinksField = value;
                this.RaisePropertyChanged("PluginLinks");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
                this.RaisePropertyChanged("Header");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HeaderTID {
            get {
                return this.headerTIDField;
            }
            set {
                this.headerTIDField = value;
                this.RaisePropertyChanged("HeaderTID");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowWhenEmpty {
            get {
                return this.showWhenEmptyField;
            }
            set {
                this.showWhenEmptyField = value;
                this.RaisePropertyChanged("ShowWhenEmpty");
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
