using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class ImportFilter : INotifyPropertyChanged {
        
        private FileTypes whiteListField;
        
        private FileTypes blackListField;
        
        [DataMember()]
        public FileTypes WhiteList {
            get {
                return this.whiteListField;
            }
            set {
                this.whiteListField = value;
                this.RaisePropertyChanged("WhiteList");
            }
        }
        
        [DataMember()]
        public FileTypes BlackList {
            get {
                return this.blackListField;
            }
            set {
                this.blackListField = value;
                this.RaisePropertyChanged("BlackList");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
