namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;
    
    
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.example/settings/notification")]

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.example/settings/notification", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DocumentChangeRuleAfterState {
        
        private SimpleFilter simpleFilterField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SimpleFilter SimpleFilter {
            get {
                return this.simpleFilterField;
            }
            set {
                this.simpleFilterField = value;
            }
        }
    }
}
