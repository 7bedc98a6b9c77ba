namespace RalviVik.Notification.Settings {
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// Notification Settings Conditions.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/notification", IsNullable = true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleFilter))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/notification")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SimpleFilter))]
    public abstract class Conditions
    {
        
        private List<FieldCondition> itemsField;                

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Begins", typeof(Begins))]
        [System.Xml.Serialization.XmlElementAttribute("Ends", typeof(Ends))]        
        [System.Xml.Serialization.XmlElementAttribute("NotEmpty", typeof(NotEmpty))]        
        [System.Xml.Serialization.XmlElementAttribute("Changed", typeof(Changed))]
        [System.Xml.Serialization.XmlElementAttribute("MoreOrEqual", typeof(MoreOrEqual))]
        [System.Xml.Serialization.XmlElementAttribute("Contains", typeof(Contains))]
        [System.Xml.Serialization.XmlElementAttribute("Different", typeof(Different))]
        [System.Xml.Serialization.XmlElementAttribute("Empty", typeof(Empty))]
        [System.Xml.Serialization.XmlElementAttribute("NotEqual", typeof(NotEqual))]
        [System.Xml.Serialization.XmlElementAttribute("Equal", typeof(Equal))]
        [System.Xml.Serialization.XmlElementAttribute("Less", typeof(Less))]
        [System.Xml.Serialization.XmlElementAttribute("LessOrEqual", typeof(LessOrEqual))]
        [System.Xml.Serialization.XmlElementAttribute("More", typeof(More))]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<FieldCondition> Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }
}
