namespace RalviVik.WAFServices.DataContracts.ConnectToOutlook {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=true)]
    public class QueryField : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RalviVik.WAFServices.DataContracts.ConnectToOutlook.FieldDataProvider fieldDataProviderField;
        
        private string dBNameField;
        
        private string valueField;
        
        private string toValueField;
        
        private RalviVik.WAFServices.DataContracts.Common.DWFieldType dWTypeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalviVik.WAFServices.DataContracts.ConnectToOutlook.FieldDataProvider FieldDataProvider {
            get {
                return this.fieldDataProviderField;
            }
            set {
                this.fieldDataProviderField = value;
                this.RaisePropertyChanged("FieldDataProvider");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DBName {
            get {
                return this.dBNameField;
            }
            set {
                this.dBNameField = value;
                this.RaisePropertyChanged("DBName");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToValue {
            get {
                return this.toValueField;
            }
            set {
                this.toValueField = value;
                this.RaisePropertyChanged("ToValue");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.DWFieldType DWType {
            get {
                return this.dWTypeField;
            }
            set {
                this.dWTypeField = value;
                this.RaisePropertyChanged("DWType");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
}
