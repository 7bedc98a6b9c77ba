namespace RalviVik.Jobs.Config {
    using System;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("GuidList", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public class GuidList : System.ComponentModel.INotifyPropertyChanged {
        
        private ObservableCollection<System.Guid> guidField;
        
        [System.Xml.Serialization.XmlElementAttribute("Guid")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<System.Guid> Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
                RaisePropertyChanged("Guid");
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
