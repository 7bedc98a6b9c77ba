namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;
    using RalviVik.WAFServices.DataContracts.Common;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("TableSegmentDefinition", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public class TableSegmentDefinition : System.ComponentModel.INotifyPropertyChanged {
        
        private AnchorDef startAnchorDefField;
        
        private Anchor startAnchorField;
        
        private AnchorDef endAnchorDefField;
        
        private Anchor endAnchorField;
        
        private TableZoneDef segmentTableZoneDefField;
        
        private TableZone segmentTableZoneField;
        
        private Area pageSizeField;
        
        private int pageIndexField;
        
        private bool pageIndexFieldSpecified;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AnchorDef StartAnchorDef {
            get {
                return this.startAnchorDefField;
            }
            set {
                this.startAnchorDefField = value;
                RaisePropertyChanged("StartAnchorDef");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Anchor StartAnchor {
            get {
                return this.startAnchorField;
            }
            set {
                this.startAnchorField = value;
                RaisePropertyChanged("StartAnchor");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AnchorDef EndAnchorDef {
            get {
                return this.endAnchorDefField;
            }
            set {
                this.endAnchorDefField = value;
                RaisePropertyChanged("EndAnchorDef");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Anchor EndAnchor {
            get {
                return this.endAnchorField;
            }
            set {
                this.endAnchorField = value;
                RaisePropertyChanged("EndAnchor");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableZoneDef SegmentTableZoneDef {
            get {
                return this.segmentTableZoneDefField;
            }
            set {
                this.segmentTableZoneDefField = value;
                RaisePropertyChanged("SegmentTableZoneDef");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableZone SegmentTableZone {
            get {
                return this.segmentTableZoneField;
            }
            set {
                this.segmentTableZoneField = value;
                RaisePropertyChanged("SegmentTableZone");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Area PageSize {
            get {
                return this.pageSizeField;
            }
            set {
                this.pageSizeField = value;
                RaisePropertyChanged("PageSize");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageIndex {
            get {
                return this.pageIndexField;
            }
            set {
                this.pageIndexField = value;
                RaisePropertyChanged("PageIndex");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PageIndexSpecified {
            get {
                return this.pageIndexFieldSpecified;
            }
            set {
                this.pageIndexFieldSpecified = value;
                RaisePropertyChanged("PageIndexSpecified");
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
