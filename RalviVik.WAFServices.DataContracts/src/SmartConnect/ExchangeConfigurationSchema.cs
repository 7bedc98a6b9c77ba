namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class ConnectionTarget : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<Connection> incomingConnectionField;
        
        private bool errorWhenNullField;
        public ConnectionTarget() {
            this.errorWhenNullField = false;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("IncomingConnection")]
        public ObservableCollection<Connection> IncomingConnection {
            get {
                return this.incomingConnectionField;
            }
            set {
                this.incomingConnectionField = value;
                this.RaisePropertyChanged("IncomingConnection");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ErrorWhenNull {
            get {
                return this.errorWhenNullField;
            }
            set {
                this.errorWhenNullField = value;
                this.RaisePropertyChanged("ErrorWhenNull");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmartStoreConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmartSearchConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmartIndexEnhancementConfig))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [KnownType(typeof(SmartStoreConfig))]
    [KnownType(typeof(SmartSearchConfig))]
    [KnownType(typeof(SmartIndexEnhancementConfig))]
    public abstract class RecognitionProcessConfig : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid guidField;
        
        protected RecognitionProcessConfig() {
        }
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class FontSmoothing : object, System.ComponentModel.INotifyPropertyChanged {
        
        private FontSmoothingType fontSmoothingTypeField;
        
        private bool enabledField;
        
        private uint contrastField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FontSmoothingType FontSmoothingType {
            get {
                return this.fontSmoothingTypeField;
            }
            set {
                this.fontSmoothingTypeField = value;
                this.RaisePropertyChanged("FontSmoothingType");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
                this.RaisePropertyChanged("Enabled");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Contrast {
            get {
                return this.contrastField;
            }
            set {
                this.contrastField = value;
                this.RaisePropertyChanged("Contrast");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange", IsNullable=true)]
    public class ExchangeIndexEnhancement : object, System.ComponentModel.INotifyPropertyChanged {
        
        private IndexEnhancementRequestParams indexEnhancementRequestParamsField;
        
        private ConfigurationExecutionResult configurationExecutionResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IndexEnhancementRequestParams IndexEnhancementRequestParams {
            get {
                return this.indexEnhancementRequestParamsField;
            }
            set {
                this.indexEnhancementRequestParamsField = value;
                this.RaisePropertyChanged("IndexEnhancementRequestParams");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ConfigurationExecutionResult ConfigurationExecutionResult {
            get {
                return this.configurationExecutionResultField;
            }
            set {
                this.configurationExecutionResultField = value;
                this.RaisePropertyChanged("ConfigurationExecutionResult");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange", IsNullable=true)]
    public class IndexEnhancementRequestParams : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid fileCabinetGuidField;
        
        private System.Guid dialogGuidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FileCabinetGuid {
            get {
                return this.fileCabinetGuidField;
            }
            set {
                this.fileCabinetGuidField = value;
                this.RaisePropertyChanged("FileCabinetGuid");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DialogGuid {
            get {
                return this.dialogGuidField;
            }
            set {
                this.dialogGuidField = value;
                this.RaisePropertyChanged("DialogGuid");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange", IsNullable=true)]
    public class ConfigurationExecutionResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<FieldValue> fieldValuesField;
        
        private ExchangeConfigurationMessages messagesField;
        
        private ObservableCollection<ContentGrabberResult> grabberResultField;
        
        private bool storeImmediatelyField;
        
        private bool hasErrorsField;
        public ConfigurationExecutionResult() {
            this.storeImmediatelyField = false;
            this.hasErrorsField = false;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ObservableCollection<FieldValue> FieldValues {
            get {
                return this.fieldValuesField;
            }
            set {
                this.fieldValuesField = value;
                this.RaisePropertyChanged("FieldValues");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExchangeConfigurationMessages Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
                this.RaisePropertyChanged("Messages");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ObservableCollection<ContentGrabberResult> GrabberResult {
            get {
                return this.grabberResultField;
            }
            set {
                this.grabberResultField = value;
                this.RaisePropertyChanged("GrabberResult");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StoreImmediately {
            get {
                return this.storeImmediatelyField;
            }
            set {
                this.storeImmediatelyField = value;
                this.RaisePropertyChanged("StoreImmediately");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasErrors {
            get {
                return this.hasErrorsField;
            }
            set {
                this.hasErrorsField = value;
                this.RaisePropertyChanged("HasErrors");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange", IsNullable=true)]
    public class ExchangeRegionsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<ExchangeZoneType> regionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Region")]
        public ObservableCollection<ExchangeZoneType> Region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
                this.RaisePropertyChanged("Region");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange", IsNullable=true)]
    public class ExchangeAnchorsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<AnchorSearchRequestType> exchangeAnchorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("ExchangeAnchor")]
        public ObservableCollection<AnchorSearchRequestType> ExchangeAnchor {
            get {
                return this.exchangeAnchorField;
            }
            set {
                this.exchangeAnchorField = value;
                this.RaisePropertyChanged("ExchangeAnchor");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange", IsNullable=true)]
    public class PointsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<DataContracts.Common.DWPoint> pointField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Point")]
        public ObservableCollection<DataContracts.Common.DWPoint> Point {
            get {
                return this.pointField;
            }
            set {
                this.pointField = value;
                this.RaisePropertyChanged("Point");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange", IsNullable=true)]
    public class ContentGrabberResults : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<ContentGrabberResult> contentGrabberResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("ContentGrabberResult")]
        public ObservableCollection<ContentGrabberResult> ContentGrabberResult {
            get {
                return this.contentGrabberResultField;
            }
            set {
                this.contentGrabberResultField = value;
                this.RaisePropertyChanged("ContentGrabberResult");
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
