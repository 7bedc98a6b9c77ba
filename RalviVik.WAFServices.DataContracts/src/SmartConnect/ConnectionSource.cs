namespace RalviVik.WAFServices.DataContracts.SmartConnect
{
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using RalviVik.WAFServices.DataContracts.Common;
    using System.ComponentModel;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ConnectionSource", Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("ConnectionSource", Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [KnownType(typeof(FixedValue))]
    [KnownType(typeof(DateValue))]
    [KnownType(typeof(NumericValue))]
    [KnownType(typeof(StringValue))]
    [KnownType(typeof(DWSystemVariable))]
    [KnownType(typeof(ItemZoneSource))]
    [KnownType(typeof(ListZoneSource))]
    [KnownType(typeof(ZoneSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FixedValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListZoneSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StringValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DateValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZoneSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DWSystemVariable))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NumericValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemZoneSource))]
    public abstract class ConnectionSource : object, System.ComponentModel.INotifyPropertyChanged {
        private string prefixField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
                this.RaisePropertyChanged("Prefix");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        public virtual void Accept(ConnectionSourceVisitor visitor) {
        }
    }
}
