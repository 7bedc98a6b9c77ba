namespace RalviVik.WAFServices.DataContracts.SmartConnect
{
    using System.Runtime.Serialization;
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute("Exchange", Namespace="http://www.ralvivik.com/Link2/DataExchange", IsNullable=false)]
    public class ExchangeType : object, System.ComponentModel.INotifyPropertyChanged {
        private ExchangeImageType imageField;
        
        private ObservableCollection<ExchangeZoneType> regionsField;
        
        private ObservableCollection<RalviVik.WAFServices.DataContracts.Common.DWPoint> pointsField;
        
        private ExchangeTextshotType textshotField;
        
        private ObservableCollection<AnchorSearchRequestType> anchorsField;
        
        private SmartConnectConfiguration configurationField;
        
        private ExecutionResultType executionResultTypeField;
        
        private ExchangeIndexEnhancement exchangeIndexEnhancementField;
        
        private System.Guid idField;
        
        public ExchangeType() {
            this.Anchors = new ObservableCollection<AnchorSearchRequestType>();
            Configuration = new SmartConnectConfiguration();
            this.ExecutionResultType = new ExecutionResultType();
            Image = new ExchangeImageType();
            Points = new ObservableCollection<RalviVik.WAFServices.DataContracts.Common.DWPoint>();
            this.Textshot = new ExchangeTextshotType();
            Regions = new ObservableCollection<ExchangeZoneType>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExchangeImageType Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
                this.RaisePropertyChanged("Image");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Region", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<ExchangeZoneType> Regions {
            get {
                return this.regionsField;
            }
            set {
                this.regionsField = value;
                this.RaisePropertyChanged("Regions");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Point", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<RalviVik.WAFServices.DataContracts.Common.DWPoint> Points {
            get {
                return this.pointsField;
            }
            set {
                this.pointsField = value;
                this.RaisePropertyChanged("Points");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExchangeTextshotType Textshot {
            get {
                return this.textshotField;
            }
            set {
                this.textshotField = value;
                this.RaisePropertyChanged("Textshot");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlArrayItemAttribute("ExchangeAnchor", IsNullable=false)]
        public ObservableCollection<AnchorSearchRequestType> Anchors {
            get {
                return this.anchorsField;
            }
            set {
                this.anchorsField = value;
                this.RaisePropertyChanged("Anchors");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SmartConnectConfiguration Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
                this.RaisePropertyChanged("Configuration");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExecutionResultType ExecutionResultType {
            get {
                return this.executionResultTypeField;
            }
            set {
                this.executionResultTypeField = value;
                this.RaisePropertyChanged("ExecutionResultType");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExchangeIndexEnhancement ExchangeIndexEnhancement {
            get {
                return this.exchangeIndexEnhancementField;
            }
            set {
                this.exchangeIndexEnhancementField = value;
                this.RaisePropertyChanged("ExchangeIndexEnhancement");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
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
