namespace RalviVik.WAFServices.DataContracts.WAF {
    using System.Collections.ObjectModel;
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.vendor.example/settings/waf")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.vendor.example/settings/waf")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.vendor.example/settings/waf", IsNullable=true)]
    public class FCRightsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<FileCabinetRightType> fileCabinetRightField;
        
        private System.Guid fCGuidField;
        
        [System.Xml.Serialization.XmlElementAttribute("FileCabinetRight")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<FileCabinetRightType> FileCabinetRight {
            get {
                return this.fileCabinetRightField;
            }
            set {
                this.fileCabinetRightField = value;
                this.RaisePropertyChanged("FileCabinetRight");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FCGuid {
            get {
                return this.fCGuidField;
            }
            set {
                this.fCGuidField = value;
                this.RaisePropertyChanged("FCGuid");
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
