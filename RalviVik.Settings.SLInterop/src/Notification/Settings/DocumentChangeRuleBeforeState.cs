namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;

    /// <summary>
    /// Notification settings.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/notification", AnonymousType = true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    public class DocumentChangeRuleBeforeState
    {
        /// <summary>
        /// The simple filter.
        /// </summary>
        private SimpleFilter simpleFilterField;
        
        /// <summary>
        /// Gets or sets simple filter.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SimpleFilter SimpleFilter
        {
            get
            {
                return this.simpleFilterField;
            }
            set
            {
                this.simpleFilterField = value;
            }
        }
    }
}
