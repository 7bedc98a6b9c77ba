namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;

    /// <summary>
    /// Notification settings.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/notification", IsNullable = true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BPWDocumentChangeRule))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BPWDocumentChangeRule))]
    public class DocumentChangeRule : Rule
    {
        
        private DocumentChangeRuleBeforeState beforeStateField;
        
        private DocumentChangeRuleAfterState afterStateField;
        
        private DocumentChangeRuleKind kindField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DocumentChangeRuleBeforeState BeforeState
        {
            get
            {
                return this.beforeStateField;
            }
            set
            {
                this.beforeStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DocumentChangeRuleAfterState AfterState
        {
            get
            {
                return this.afterStateField;
            }
            set
            {
                this.afterStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DocumentChangeRuleKind Kind
        {
            get
            {
                return this.kindField;
            }
            set
            {
                this.kindField = value;
            }
        }
    }
}
