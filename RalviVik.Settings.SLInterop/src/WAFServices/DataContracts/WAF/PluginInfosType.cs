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
    [System.Xml.Serialization.XmlRootAttribute("PluginInfos", Namespace = "http://dev.ralvivik.com/settings/waf", IsNullable = false)]
    public class PluginInfosType : System.ComponentModel.INotifyPropertyChanged
    {
        private System.Collections.ObjectModel.ObservableCollection<PluginInfoType> pluginInfoField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("PluginInfo")]
        public System.Collections.ObjectModel.ObservableCollection<PluginInfoType> PluginInfo
        {
            get
            {
                return this.pluginInfoField;
            }
            set
            {
                this.pluginInfoField = value;
                this.RaisePropertyChanged("PluginInfo");
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
