namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using RalviVik.WAFServices.DataContracts.Common;

    /// <summary>
    /// The dialog field's entry settings that the configurator reads from a recognition field
    /// (its FieldWrapper decides with them whether the field may stay empty or be written).
    /// </summary>
    public partial class RecognitionField {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Locked { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DWSystemVariableName DynamicEntry { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FixedEntry { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Length { get; set; }
    }
}
