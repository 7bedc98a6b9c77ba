namespace RalviVik.Desktop.SmartConnect.ProcessInfo {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=true)]
    public class ProcessInformation : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string applicationImageNameField;
        
        private string applicationDescriptionField;
        
        private string applicationVersionStringField;
        
        private string applicationModuleNameField;
        
        private string applicationMainWindowTitleField;
        
        private string oSVersionStringField;
        
        private System.Collections.Generic.List<KeyValuePair> environmentField;
        
        private int applicationModuleFileMajorField;
        
        /// <remarks/>
        public string ApplicationImageName {
            get {
                return this.applicationImageNameField;
            }
            set {
                this.applicationImageNameField = value;
                this.RaisePropertyChanged("ApplicationImageName");
            }
        }
        
        /// <remarks/>
        public string ApplicationDescription {
            get {
                return this.applicationDescriptionField;
            }
            set {
                this.applicationDescriptionField = value;
                this.RaisePropertyChanged("ApplicationDescription");
            }
        }
        
        /// <remarks/>
        public string ApplicationVersionString {
            get {
                return this.applicationVersionStringField;
            }
            set {
                this.applicationVersionStringField = value;
                this.RaisePropertyChanged("ApplicationVersionString");
            }
        }
        
        /// <remarks/>
        public string ApplicationModuleName {
            get {
                return this.applicationModuleNameField;
            }
            set {
                this.applicationModuleNameField = value;
                this.RaisePropertyChanged("ApplicationModuleName");
            }
        }
        
        /// <remarks/>
        public string ApplicationMainWindowTitle {
            get {
                return this.applicationMainWindowTitleField;
            }
            set {
                this.applicationMainWindowTitleField = value;
                this.RaisePropertyChanged("ApplicationMainWindowTitle");
            }
        }
        
        /// <remarks/>
        public string OSVersionString {
            get {
                return this.oSVersionStringField;
            }
            set {
                this.oSVersionStringField = value;
                this.RaisePropertyChanged("OSVersionString");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", IsNullable=false)]
        public System.Collections.Generic.List<KeyValuePair> Environment {
            get {
                return this.environmentField;
            }
            set {
                this.environmentField = value;
                this.RaisePropertyChanged("Environment");
            }
        }
        
        /// <remarks/>
        public int ApplicationModuleFileMajor {
            get {
                return this.applicationModuleFileMajorField;
            }
            set {
                this.applicationModuleFileMajorField = value;
                this.RaisePropertyChanged("ApplicationModuleFileMajor");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=true)]
    public class KeyValuePair : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string valueField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=true)]
    public class KeyValuePairs : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.Generic.List<KeyValuePair> entryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Entry")]
        public System.Collections.Generic.List<KeyValuePair> Entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
                this.RaisePropertyChanged("Entry");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
