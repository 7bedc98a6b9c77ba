namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange", IsNullable=true)]
    [DataContract(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    public class ExecutionMessageType : INotifyPropertyChanged {
        private int m_Step;
        
        private string elementNameField;

        private ObjectKind objectKindField;

        private string objectIdentifierField;

        private MessageSeverityType severityField;

        private MessageReason reasonField;

        private bool reasonFieldSpecified;

        private ObservableCollection<string> textField;

        [System.Xml.Serialization.XmlIgnore()]
        public int Step
        {
            get
            {
                return m_Step;
            }
            set
            {
                m_Step = value;
                this.RaisePropertyChanged("Step");
            }
        }

        public ExecutionMessageType() {
            this.objectKindField = ObjectKind.NotSpecified;
            this.severityField = MessageSeverityType.Info;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string ElementName {
            get {
                return this.elementNameField;
            }
            set {
                this.elementNameField = value;
                this.RaisePropertyChanged("ElementName");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        [DefaultValue(ObjectKind.NotSpecified)]
        public ObjectKind ObjectKind {
            get {
                return this.objectKindField;
            }
            set {
                this.objectKindField = value;
                this.RaisePropertyChanged("ObjectKind");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public string ObjectIdentifier {
            get {
                return this.objectIdentifierField;
            }
            set {
                this.objectIdentifierField = value;
                this.RaisePropertyChanged("ObjectIdentifier");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        [DefaultValue(MessageSeverityType.Info)]
        public MessageSeverityType Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
                this.RaisePropertyChanged("Severity");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public MessageReason Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
                this.RaisePropertyChanged("Reason");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool ReasonSpecified {
            get {
                return this.reasonFieldSpecified;
            }
            set {
                this.reasonFieldSpecified = value;
                this.RaisePropertyChanged("ReasonSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [DataMember]
        public ObservableCollection<string> Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }

        
        public event PropertyChangedEventHandler PropertyChanged;

        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange", IsNullable=true)]
    [DataContract(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    public class ExchangeConfigurationMessages : INotifyPropertyChanged {

        private System.Collections.ObjectModel.ObservableCollection<ExecutionMessageType> messageField;

        private System.Guid configurationGuidField;
        
        public ExchangeConfigurationMessages() {
            Message = new ObservableCollection<ExecutionMessageType>();
            Message.CollectionChanged += Message_CollectionChanged;
        }

        void Message_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            int index;
            int step;
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    index = e.NewStartingIndex;
                    index++;
                    foreach (var item in e.NewItems)
                    {
                        if (item is ExecutionMessageType)
                        {
                            ((ExecutionMessageType)item).Step = index;
                            index++;
                        }
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    index = e.OldStartingIndex;
                    step = index > 0 ? Message[index - 1].Step + 1 : 1;
                    for (int i = index; i < Message.Count; ++i )
                    {
                        Message[i].Step = step;
                        ++step;
                    }
                    break;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Message")]
        [DataMember]
        public ObservableCollection<ExecutionMessageType> Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
                this.RaisePropertyChanged("Message");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public System.Guid ConfigurationGuid {
            get {
                return this.configurationGuidField;
            }
            set {
                this.configurationGuidField = value;
                this.RaisePropertyChanged("ConfigurationGuid");
            }
        }

        
        public event PropertyChangedEventHandler PropertyChanged;

        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange", IsNullable=true)]
    [DataContract(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    public class ExecutionResultType : INotifyPropertyChanged {
        private System.Collections.ObjectModel.ObservableCollection<ExchangeZoneType> regionsField;

        private ExchangeConfigurationMessages messagesField;
        
        public ExecutionResultType() {
            this.Messages = new ExchangeConfigurationMessages();
            this.Regions = new ObservableCollection<ExchangeZoneType>();
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Region", IsNullable=false)]
        [DataMember]
        public ObservableCollection<ExchangeZoneType> Regions {
            get {
                return this.regionsField;
            }
            set {
                this.regionsField = value;
                this.RaisePropertyChanged("Regions");
            }
        }
        
        [DataMember]
        public ExchangeConfigurationMessages Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
                this.RaisePropertyChanged("Messages");
            }
        }

        
        public event PropertyChangedEventHandler PropertyChanged;

        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=false)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class Textshot : INotifyPropertyChanged {
        private System.Collections.ObjectModel.ObservableCollection<StringBox> stringBoxesField;

        public Textshot() {
            this.StringBoxes = new ObservableCollection<StringBox>();
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [DataMember]
        public ObservableCollection<StringBox> StringBoxes {
            get {
                return this.stringBoxesField;
            }
            set {
                this.stringBoxesField = value;
                this.RaisePropertyChanged("StringBoxes");
            }
        }

        
        public event PropertyChangedEventHandler PropertyChanged;

        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("Layout", Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class Layout : INotifyPropertyChanged {
        private Faces facesField;

        public Layout() {
            this.Faces = new Faces();
        }
        
        [DataMember]
        public Faces Faces {
            get {
                return this.facesField;
            }
            set {
                this.facesField = value;
                this.RaisePropertyChanged("Faces");
            }
        }

        
        public event PropertyChangedEventHandler PropertyChanged;

        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("Faces", Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class Faces : INotifyPropertyChanged {
        private Face faceField;

        public Faces() {
            this.Face = new Face();
        }
        
        [DataMember]
        public Face Face {
            get {
                return this.faceField;
            }
            set {
                this.faceField = value;
                this.RaisePropertyChanged("Face");
            }
        }

        
        public event PropertyChangedEventHandler PropertyChanged;

        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("Face", Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class Face : INotifyPropertyChanged {
        private FaceLayouts faceLayoutsField;

        public Face() {
            this.FaceLayouts = new FaceLayouts();
        }

        [DataMember]
        public FaceLayouts FaceLayouts {
            get {
                return this.faceLayoutsField;
            }
            set {
                this.faceLayoutsField = value;
                this.RaisePropertyChanged("FaceLayouts");
            }
        }

        
        public event PropertyChangedEventHandler PropertyChanged;

        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("FaceLayouts", Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class FaceLayouts : INotifyPropertyChanged {
        private FaceLayout faceLayoutField;

        public FaceLayouts() {
            this.FaceLayout = new FaceLayout();
        }
        
        [DataMember]
        public FaceLayout FaceLayout {
            get {
                return this.faceLayoutField;
            }
            set {
                this.faceLayoutField = value;
                this.RaisePropertyChanged("FaceLayout");
            }
        }

        
        public event PropertyChangedEventHandler PropertyChanged;

        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("FaceLayout", Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class FaceLayout : INotifyPropertyChanged {
        private ObservableCollection<Area> areasField;

        private ObservableCollection<Zone> zonesField;

        private ObservableCollection<Anchor> anchorsField;

        private ObservableCollection<DWControl> controlsField;

        private string nameField;

        private System.Guid faceSampleGuidField;

        private bool applyWhenDifferentSizeField;

        public FaceLayout() {
            this.Anchors = new ObservableCollection<Anchor>();
            this.Areas = new ObservableCollection<Area>();
            this.Controls = new ObservableCollection<DWControl>();
            this.Zones = new ObservableCollection<Zone>();
            ApplyWhenDifferentSize = true;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [DataMember]
        public ObservableCollection<Area> Areas {
            get {
                return this.areasField;
            }
            set {
                this.areasField = value;
                this.RaisePropertyChanged("Areas");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [DataMember]
        public ObservableCollection<Zone> Zones {
            get {
                return this.zonesField;
            }
            set {
                this.zonesField = value;
                this.RaisePropertyChanged("Zones");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [DataMember]
        public ObservableCollection<Anchor> Anchors {
            get {
                return this.anchorsField;
            }
            set {
                this.anchorsField = value;
                this.RaisePropertyChanged("Anchors");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Control", IsNullable=false)]
        [DataMember]
        public ObservableCollection<DWControl> Controls {
            get {
                return this.controlsField;
            }
            set {
                this.controlsField = value;
                this.RaisePropertyChanged("Controls");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public System.Guid FaceSampleGuid {
            get {
                return this.faceSampleGuidField;
            }
            set {
                this.faceSampleGuidField = value;
                this.RaisePropertyChanged("FaceSampleGuid");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember]
        public bool ApplyWhenDifferentSize {
            get {
                return this.applyWhenDifferentSizeField;
            }
            set {
                this.applyWhenDifferentSizeField = value;
                this.RaisePropertyChanged("ApplyWhenDifferentSize");
            }
        }

        
        public event PropertyChangedEventHandler PropertyChanged;

        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
