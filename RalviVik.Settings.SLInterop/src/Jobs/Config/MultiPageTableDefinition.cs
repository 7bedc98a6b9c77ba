namespace RalviVik.Jobs.Config {
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using RalviVik.WAFServices.DataContracts.Common;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("MultiPageTableDefinition", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public class MultiPageTableDefinition : System.ComponentModel.INotifyPropertyChanged {
        
        private TableDef tableDefField;
        
        private ObservableCollection<TableSegmentDefinition> segmentsField;
        
        private ObservableCollection<Area> pageSizesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableDef TableDef {
            get {
                return this.tableDefField;
            }
            set {
                this.tableDefField = value;
                RaisePropertyChanged("TableDef");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Segment", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<TableSegmentDefinition> Segments {
            get {
                return this.segmentsField;
            }
            set {
                this.segmentsField = value;
                RaisePropertyChanged("Segments");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<Area> PageSizes {
            get {
                return this.pageSizesField;
            }
            set {
                this.pageSizesField = value;
                RaisePropertyChanged("PageSizes");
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
