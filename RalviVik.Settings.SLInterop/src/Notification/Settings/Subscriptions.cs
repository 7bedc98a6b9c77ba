namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// Th list of subscriptions.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/notification", IsNullable = false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    public class Subscriptions {
        
        private List<Subscription> subscriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Subscription")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<Subscription> Subscription {
            get {
                return this.subscriptionField;
            }
            set {
                this.subscriptionField = value;
            }
        }
    }
}
