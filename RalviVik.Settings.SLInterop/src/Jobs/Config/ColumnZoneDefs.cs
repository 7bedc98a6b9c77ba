namespace RalviVik.Jobs.Config {
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("ColumnZoneDefs", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public class ColumnZoneDefs : System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<ColumnZoneDef> columnZoneDefField;
        
        [System.Xml.Serialization.XmlElementAttribute("ColumnZoneDef")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<ColumnZoneDef> ColumnZoneDef {
            get {
                return this.columnZoneDefField;
            }
            set {
                this.columnZoneDefField = value;
                RaisePropertyChanged("ColumnZoneDef");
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
