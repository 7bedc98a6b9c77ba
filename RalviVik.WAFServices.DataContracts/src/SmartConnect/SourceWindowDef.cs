namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class SourceWindowDef : System.ComponentModel.INotifyPropertyChanged {
        
        private string windowTitleMatchExpressionField;
        
        public SourceWindowDef() {
            this.WindowTitleMatchExpression = @"[Undefined]";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindowTitleMatchExpression {
            get {
                return this.windowTitleMatchExpressionField;
            }
            set {
                this.windowTitleMatchExpressionField = value;
                this.RaisePropertyChanged("WindowTitleMatchExpression");
            }
        }
        
#region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged( string propertyName ) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if ( handler != null ) {
                handler( this, new PropertyChangedEventArgs( propertyName ) );
            }
        }
#endregion


    }
}
