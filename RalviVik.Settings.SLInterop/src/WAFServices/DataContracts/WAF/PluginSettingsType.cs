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
    public class PluginSettingsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<PluginInfoType> pluginInfosField;
        
        private ObservableCollection<PluginCategoryType> pluginCategoriesField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PluginInfo", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<PluginInfoType> PluginInfos {
            get {
                return this.pluginInfosField;
            }
            set {
                this.pluginInfosField = value;
                this.RaisePropertyChanged("PluginInfos");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PluginCategory", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<PluginCategoryType> PluginCategories {
            get {
                return this.pluginCategoriesField;
            }
            set {
                this.pluginCategoriesField = value;
                this.RaisePropertyChanged("PluginCategories");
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
