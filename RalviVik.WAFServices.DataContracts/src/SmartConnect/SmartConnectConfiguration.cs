namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [XmlRootAttribute("SmartConnect", Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=false)]
    [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/recognition/smartconnect")]
    public class SmartConnectConfiguration : IDWHeaderSetting<SmartConnectHeader>, IDWQuerySetting, INotifyPropertyChanged {
        
        private SmartConnectHeader headerField;
        
        private RecognitionBody bodyField;
        
        public SmartConnectConfiguration()
            : this(SmartConnectType.SmartSearch)
        {
        }

        public SmartConnectConfiguration(SmartConnectType smartConnectType)
        {
            Header = new SmartConnectHeader(smartConnectType);
            Body = new RecognitionBody();
        }

        public bool IsSuitedToQuery(IDWQuery query)
        {
            return Header.IsSuitedToQuery(query);
        }
        
        [DataMemberAttribute()]
        public SmartConnectHeader Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
                this.RaisePropertyChanged("Header");
            }
        }
        
        [DataMemberAttribute()]
        public RecognitionBody Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
                this.RaisePropertyChanged("Body");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            if(this.PropertyChanged != null){
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
