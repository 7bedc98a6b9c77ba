namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class ConnectionOutput : System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("DateTime", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlElementAttribute("String", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Number", typeof(decimal))]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Item
        {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
