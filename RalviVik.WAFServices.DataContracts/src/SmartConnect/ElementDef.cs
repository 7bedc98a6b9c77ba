namespace RalviVik.WAFServices.DataContracts.SmartConnect
{
    using System.Runtime.Serialization;
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [KnownType(typeof(ItemZoneDef))]
    [KnownType(typeof(BarcodeZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ControlDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmartConnectButtonDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AreaDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarcodeZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SourceZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnchorDef))]
    [KnownType(typeof(ControlDef))]
    [KnownType(typeof(ListZoneDef))]
    [KnownType(typeof(SmartConnectButtonDef))]
    [KnownType(typeof(AreaDef))]
    [KnownType(typeof(AnchorDef))]
    [KnownType(typeof(ZoneDef))]
    [KnownType(typeof(SourceZoneDef))]
    public abstract class ElementDef : object, System.ComponentModel.INotifyPropertyChanged {
        private System.Guid guidField;
        
        private string nameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
                this.RaisePropertyChanged("Guid");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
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
