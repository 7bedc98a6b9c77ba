namespace RalviVik.WAFServices.DataContracts.SmartConnect
{
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange", IsNullable=true)]
    public class ExchangeZoneType : object, System.ComponentModel.INotifyPropertyChanged {
        private ZoneDef zoneDefField;
        
        private Zone zoneField;
        
        private ExecutionMessageType messageField;
        
        private RalviVik.WAFServices.DataContracts.Common.DWRectangle absolutePositionField;
        
        public ExchangeZoneType() {
            Message = new ExecutionMessageType();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ZoneDef ZoneDef {
            get {
                return this.zoneDefField;
            }
            set {
                this.zoneDefField = value;
                this.RaisePropertyChanged("ZoneDef");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Zone Zone {
            get {
                return this.zoneField;
            }
            set {
                this.zoneField = value;
                this.RaisePropertyChanged("Zone");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExecutionMessageType Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
                this.RaisePropertyChanged("Message");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.DWRectangle AbsolutePosition {
            get {
                return this.absolutePositionField;
            }
            set {
                this.absolutePositionField = value;
                this.RaisePropertyChanged("AbsolutePosition");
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
