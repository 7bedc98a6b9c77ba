namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// The list of action configuration.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/notification", IsNullable = false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    public class ActionConfigurations {
        
        private List<ActionConfiguration> actionConfigurationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActionConfiguration")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<ActionConfiguration> ActionConfiguration {
            get {
                return this.actionConfigurationField;
            }
            set {
                this.actionConfigurationField = value;
            }
        }
    }
}
