using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace RalviVik.Jobs.Config {
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [SerializableAttribute()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class FileTypes : INotifyPropertyChanged {
        
        private ObservableCollection<string> docTypesField;
        
        private ObservableCollection<string> fileExtensionsField;
        
        [XmlArrayItemAttribute("DocType", IsNullable=false)]
        [DataMember()]
        public ObservableCollection<string> DocTypes {
            get {
                return this.docTypesField;
            }
            set {
                this.docTypesField = value;
                this.RaisePropertyChanged("DocTypes");
            }
        }
        
        [XmlArrayItemAttribute("Extension", IsNullable=false)]
        [DataMember()]
        public ObservableCollection<string> FileExtensions {
            get {
                return this.fileExtensionsField;
            }
            set {
                this.fileExtensionsField = value;
                this.RaisePropertyChanged("FileExtensions");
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
