namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;
    
    
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.example/settings/notification")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.example/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.example/settings/notification", IsNullable=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EmailBody {
        
        private string templateField;
        
        private Tasklist tasklistField;
        
        private string documentLinkTextFieldField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Tasklist Tasklist {
            get {
                return this.tasklistField;
            }
            set {
                this.tasklistField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentLinkTextField {
            get {
                return this.documentLinkTextFieldField;
            }
            set {
                this.documentLinkTextFieldField = value;
            }
        }
    }
}
