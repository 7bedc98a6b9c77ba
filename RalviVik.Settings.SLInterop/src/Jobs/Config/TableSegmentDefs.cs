namespace RalviVik.Jobs.Config {
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("TableSegmentDefs", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public class TableSegmentDefs : System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<TableSegmentDefinition> segmentField;
        
        [System.Xml.Serialization.XmlElementAttribute("Segment")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<TableSegmentDefinition> Segment {
            get {
                return this.segmentField;
            }
            set {
                this.segmentField = value;
                RaisePropertyChanged("Segment");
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
