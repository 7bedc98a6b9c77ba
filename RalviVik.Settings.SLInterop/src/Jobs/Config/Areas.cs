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
    [System.Xml.Serialization.XmlRootAttribute("Areas", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public class Areas : System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<Area> areaField;
        
        [System.Xml.Serialization.XmlElementAttribute("Area")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<Area> Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
                RaisePropertyChanged("Area");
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
