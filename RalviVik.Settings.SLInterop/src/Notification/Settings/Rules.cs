namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// The list of rules.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/notification", IsNullable = false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    public class Rules {
        
        private List<Rule> ruleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Rule")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<Rule> Rule {
            get {
                return this.ruleField;
            }
            set {
                this.ruleField = value;
            }
        }
    }
}
