namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class Connection : System.ComponentModel.INotifyPropertyChanged {
        
        private Zone m_SourceZone;

        private ObservableCollection<Connection> m_ValueTarget;

        private ConnectionSource sourceField;
        
        private ConnectionOutput outputField;

        [XmlIgnore]
        public Guid Guid { get; set; }

        public Connection() {
            Guid = Guid.NewGuid();
        }

        [XmlIgnore()]
        public Zone SourceZone
        {
            get
            {
                return m_SourceZone;
            }
            set
            {
                m_SourceZone = value;
                RaisePropertyChanged("SourceZone");
            }
        }

        [XmlIgnore()]
        public ObservableCollection<Connection> ValueTarget
        {
            get
            {
                return m_ValueTarget;
            }
            set
            {
                m_ValueTarget = value;
                RaisePropertyChanged("ValueTarget");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ConnectionSource Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
                this.RaisePropertyChanged("Source");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ConnectionOutput Output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = value;
                this.RaisePropertyChanged("Output");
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
