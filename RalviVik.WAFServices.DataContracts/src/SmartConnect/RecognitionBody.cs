namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class RecognitionBody : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<AreaDef> areaDefsField;
        
        private System.Collections.ObjectModel.ObservableCollection<AnchorDef> anchorDefsField;
        
        private System.Collections.ObjectModel.ObservableCollection<ZoneDef> zoneDefsField;
        
        private System.Collections.ObjectModel.ObservableCollection<ControlDef> controlDefsField;
        
        private RecognitionProcessConfig processConfigField;
        
        private Layout layoutField;
        
        private Sample sampleField;
        
        public RecognitionBody() {
            this.AnchorDefs = new ObservableCollection<AnchorDef>();
            this.AreaDefs = new ObservableCollection<AreaDef>();
            this.ControlDefs = new ObservableCollection<ControlDef>();
            this.Layout = new Layout();
            this.Sample = new Sample();
            this.ZoneDefs = new ObservableCollection<ZoneDef>();
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AreaDef> AreaDefs {
            get {
                return this.areaDefsField;
            }
            set {
                this.areaDefsField = value;
                this.RaisePropertyChanged("AreaDefs");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AnchorDef> AnchorDefs {
            get {
                return this.anchorDefsField;
            }
            set {
                this.anchorDefsField = value;
                this.RaisePropertyChanged("AnchorDefs");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<ZoneDef> ZoneDefs {
            get {
                return this.zoneDefsField;
            }
            set {
                this.zoneDefsField = value;
                RaisePropertyChanged("ZoneDefs");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<ControlDef> ControlDefs {
            get {
                return this.controlDefsField;
            }
            set {
                this.controlDefsField = value;
                RaisePropertyChanged("ControlDefs");
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecognitionProcessConfig ProcessConfig {
            get {
                return this.processConfigField;
            }
            set {
                this.processConfigField = value;
                RaisePropertyChanged("ProcessConfig");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Layout Layout {
            get {
                return this.layoutField;
            }
            set {
                this.layoutField = value;
                this.RaisePropertyChanged("Layout");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Sample Sample {
            get {
                return this.sampleField;
            }
            set {
                this.sampleField = value;
                this.RaisePropertyChanged("Sample");
            }
        }
        
        
#region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) {
                handler( this, new PropertyChangedEventArgs(propertyName ) );
            }
        }

#endregion

    }
}
