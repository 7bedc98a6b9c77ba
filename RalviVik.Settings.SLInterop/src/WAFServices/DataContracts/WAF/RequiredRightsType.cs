namespace RalviVik.WAFServices.DataContracts.WAF {
    using RalviVik.WAFServices.DataContracts.Common;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.vendor.example/settings/waf")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.vendor.example/settings/waf", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.vendor.example/settings/waf")]
    public class RequiredRightsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<FunctionalRightType> functionalRightsField;
        
        private ObservableCollection<FCRightsType> fileCabinetRightsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FunctionalRight", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<FunctionalRightType> FunctionalRights {
            get {
                return this.functionalRightsField;
            }
            set {
                this.functionalRightsField = value;
                this.RaisePropertyChanged("FunctionalRights");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FCRights", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<FCRightsType> FileCabinetRights {
            get {
                return this.fileCabinetRightsField;
            }
            set {
                this.fileCabinetRightsField = value;
                this.RaisePropertyChanged("FileCabinetRights");
            }
        }

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
