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
    public class ImportLocation : INotifyPropertyChanged {
        
        private LocationType typeField;
        
        private string pathExpressionField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public LocationType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public string PathExpression {
            get {
                return this.pathExpressionField;
            }
            set {
                this.pathExpressionField = value;
                this.RaisePropertyChanged("PathExpression");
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
