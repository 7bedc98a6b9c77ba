namespace RalviVik.WAFServices.DataContracts.WAF {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.vendor.example/settings/waf")]
    [System.Xml.Serialization.XmlRootAttribute("WAFSettings", Namespace="http://dev.vendor.example/settings/waf", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.vendor.example/settings/waf")]
    public class WAFSettingsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PluginSettingsType pluginSettingsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PluginSettingsType PluginSettings {
            get {
                return this.pluginSettingsField;
            }
            set {
                this.pluginSettingsField = value;
                this.RaisePropertyChanged("PluginSettings");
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
