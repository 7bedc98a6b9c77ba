#pragma warning disable 1591

namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;
    using RalviVik.WAFServices.DataContracts.Common;

    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.ralvivik.example/Link2/DataExchange")]
    [XmlRootAttribute(Namespace="http://www.ralvivik.example/Link2/DataExchange", IsNullable=true)]
    [DataContract(Namespace="http://www.ralvivik.example/Link2/DataExchange")]
    public class ExchangeImageType : System.ComponentModel.INotifyPropertyChanged {
        
        private byte[] imageDataField;
        
        private System.Guid idField;
        
        private ExchangeImageResponseType responseField;
        
        public ExchangeImageType() {
            this.responseField = ExchangeImageResponseType.OK;
        }
        
        [XmlElementAttribute(DataType="base64Binary")]
        [DataMember]
        public byte[] ImageData {
            get {
                return this.imageDataField;
            }
            set {
                this.imageDataField = value;
                this.RaisePropertyChanged("ImageData");
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMember]
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(ExchangeImageResponseType.OK)]
        [DataMember]
        public ExchangeImageResponseType Response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
                this.RaisePropertyChanged("Response");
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
    
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.example/settings/recognition/base")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.example/settings/recognition/base", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.example/settings/recognition/base")]
    public class StringBox : System.ComponentModel.INotifyPropertyChanged {
        
        private RalviVik.WAFServices.DataContracts.Common.DWRectangle boundingBoxField;
        
        private string characterWidthsField;
        
        private string textField;
        
        [DataMember]
        public RalviVik.WAFServices.DataContracts.Common.DWRectangle BoundingBox {
            get {
                return this.boundingBoxField;
            }
            set {
                this.boundingBoxField = value;
                this.RaisePropertyChanged("BoundingBox");
            }
        }
        
        [DataMember]
        public string CharacterWidths {
            get {
                return this.characterWidthsField;
            }
            set {
                this.characterWidthsField = value;
                this.RaisePropertyChanged("CharacterWidths");
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMember]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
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
    
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.example/settings/recognition/base")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.example/settings/recognition/base", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.example/settings/recognition/base")]
    public class AreaDef : ElementDef {
    }
    
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.example/settings/recognition/base")]
    [XmlIncludeAttribute(typeof(SmartConnectButtonDef))]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.example/settings/recognition/base", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.example/settings/recognition/base")]
    [KnownType(typeof(SmartConnectButtonDef))]
    public abstract class ControlDef : ElementDef {
    }
    
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.ralvivik.example/Link2/DataExchange")]
    [XmlRootAttribute(Namespace="http://www.ralvivik.example/Link2/DataExchange", IsNullable=true)]
    [DataContract(Namespace="http://www.ralvivik.example/Link2/DataExchange")]
    public class FieldValue : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<string> valueField;
        
        private string nameField;

        [XmlElementAttribute("Value")]
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<string> Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMember]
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
    
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.ralvivik.example/Link2/DataExchange")]
    [XmlRootAttribute(Namespace="http://www.ralvivik.example/Link2/DataExchange", IsNullable=true)]
    [DataContract(Namespace="http://www.ralvivik.example/Link2/DataExchange")]
    public class ContentGrabberResult : System.ComponentModel.INotifyPropertyChanged {
        
        private string textField;
        
        private ZoneDef zoneDefField;
        
        private ExecutionMessageType messageField;
        
        private RalviVik.WAFServices.DataContracts.Common.DWRectangle boundingBoxField;
        
        [DataMember]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        [DataMember]
        public ZoneDef ZoneDef {
            get {
                return this.zoneDefField;
            }
            set {
                this.zoneDefField = value;
                this.RaisePropertyChanged("ZoneDef");
            }
        }
        
        [DataMember]
        public ExecutionMessageType Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
                this.RaisePropertyChanged("Message");
            }
        }
        
        [DataMember]
        public RalviVik.WAFServices.DataContracts.Common.DWRectangle BoundingBox {
            get {
                return this.boundingBoxField;
            }
            set {
                this.boundingBoxField = value;
                this.RaisePropertyChanged("BoundingBox");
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
    
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.example/settings/recognition/base")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.example/settings/recognition/base", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.example/settings/recognition/base")]
    public class ConnectionOutput : System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;

        [XmlElementAttribute("DateTime", typeof(System.DateTime))]
        [XmlElementAttribute("Number", typeof(decimal))]
        [XmlElementAttribute("String", typeof(string))]
        [DataMember]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.example/settings/recognition/smartconnect")]
    [XmlIncludeAttribute(typeof(IndexEnhancementResultlistConfig))]
    [XmlIncludeAttribute(typeof(IndexEnhancementInfoboxConfig))]
    [XmlIncludeAttribute(typeof(IndexEnhancementStoreDialogConfig))]
    [XmlIncludeAttribute(typeof(IndexEnhancementBasketConfig))]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.example/settings/recognition/smartconnect", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.example/settings/recognition/smartconnect")]
    [KnownType(typeof(IndexEnhancementResultlistConfig))]
    [KnownType(typeof(IndexEnhancementInfoboxConfig))]
    [KnownType(typeof(IndexEnhancementStoreDialogConfig))]
    [KnownType(typeof(IndexEnhancementBasketConfig))]
    public class IndexEnhancementTargetConfig : System.ComponentModel.INotifyPropertyChanged {
        
        private bool showButtonInTargetDialogField;
        
        private bool showButtonInTargetDialogFieldSpecified;
        
        [XmlAttributeAttribute()]
        [DataMember]
        public bool ShowButtonInTargetDialog {
            get {
                return this.showButtonInTargetDialogField;
            }
            set {
                this.showButtonInTargetDialogField = value;
                this.RaisePropertyChanged("ShowButtonInTargetDialog");
            }
        }
        
        [XmlIgnoreAttribute()]
        [DataMember]
        public bool ShowButtonInTargetDialogSpecified {
            get {
                return this.showButtonInTargetDialogFieldSpecified;
            }
            set {
                this.showButtonInTargetDialogFieldSpecified = value;
                this.RaisePropertyChanged("ShowButtonInTargetDialogSpecified");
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
    
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.ralvivik.example/Link2/DataExchange")]
    [XmlRootAttribute(Namespace="http://www.ralvivik.example/Link2/DataExchange", IsNullable=true)]
    [DataContract(Namespace="http://www.ralvivik.example/Link2/DataExchange")]
    public class ExchangeTextshotType : System.ComponentModel.INotifyPropertyChanged {
        
        private Textshot textShotField;
        
        private System.Guid idField;
        
        private ExchangeImageResponseType responseField;
        
        public ExchangeTextshotType() {
            this.responseField = ExchangeImageResponseType.OK;
        }
        
        [DataMember]
        public Textshot TextShot {
            get {
                return this.textShotField;
            }
            set {
                this.textShotField = value;
                this.RaisePropertyChanged("TextShot");
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMember]
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(ExchangeImageResponseType.OK)]
        [DataMember]
        public ExchangeImageResponseType Response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
                this.RaisePropertyChanged("Response");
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
    
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.ralvivik.example/Link2/DataExchange")]
    [XmlRootAttribute(Namespace="http://www.ralvivik.example/Link2/DataExchange", IsNullable=true)]
    [DataContract(Namespace="http://www.ralvivik.example/Link2/DataExchange")]
    public class AnchorSearchRequestType : System.ComponentModel.INotifyPropertyChanged {
        
        private string searchStringField;
        
        private AnchorDef anchorDefField;
        
        private Anchor anchorField;
        
        private ExchangeRectanglesType rectanglesField;
        
        [DataMember]
        public string SearchString {
            get {
                return this.searchStringField;
            }
            set {
                this.searchStringField = value;
                this.RaisePropertyChanged("SearchString");
            }
        }
        
        [DataMember]
        public AnchorDef AnchorDef {
            get {
                return this.anchorDefField;
            }
            set {
                this.anchorDefField = value;
                this.RaisePropertyChanged("AnchorDef");
            }
        }
        
        [DataMember]
        public Anchor Anchor {
            get {
                return this.anchorField;
            }
            set {
                this.anchorField = value;
                this.RaisePropertyChanged("Anchor");
            }
        }
        
        [DataMember]
        public ExchangeRectanglesType Rectangles {
            get {
                return this.rectanglesField;
            }
            set {
                this.rectanglesField = value;
                this.RaisePropertyChanged("Rectangles");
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
    
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.ralvivik.example/Link2/DataExchange")]
    [XmlRootAttribute(Namespace="http://www.ralvivik.example/Link2/DataExchange", IsNullable=true)]
    [DataContract(Namespace="http://www.ralvivik.example/Link2/DataExchange")]
    public class ExchangeRectanglesType : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Common.DWRectangle> rectangleField;
        
        private string errorMessageField;

        [XmlElementAttribute("Rectangle")]
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<RalviVik.WAFServices.DataContracts.Common.DWRectangle> Rectangle {
            get {
                return this.rectangleField;
            }
            set {
                this.rectangleField = value;
                this.RaisePropertyChanged("Rectangle");
            }
        }
        
        [DataMember]
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
                this.RaisePropertyChanged("ErrorMessage");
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

#pragma warning restore 1591
