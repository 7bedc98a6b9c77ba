namespace RalviVik.WAFServices.DataContracts.OCR {

    #region PdfRecognitionModeType

    /// <summary>
    /// Definition of RalviVik PDF Recognition Mode Type
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    public enum PdfRecognitionModeType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ALWAYSRECOGNIZE = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        [System.Xml.Serialization.XmlEnumAttribute("MOSTLYGETTEXT ")]
        MOSTLYGETTEXT = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        [System.Xml.Serialization.XmlEnumAttribute("ALWAYSGETTEXT ")]
        ALWAYSGETTEXT = 2,
    }
    #endregion PdfRecognitionModeType

    #region PdfProcessingModeType

    /// <summary>
    /// Definition of RalviVik PDF Processing ModeType
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    public enum PdfProcessingModeType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AUTO = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NORMAL = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        GRAPHICS_ONLY = 2,
    }
    #endregion PdfProcessingModeType

    #region ZoneHandlingZonehandlingModule

    /// <summary>
    /// Definition of RalviVik Zone Handling Zonehandling Module
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    public enum ZoneHandlingZonehandlingModule {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LEGACY = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        STANDARD = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AUTO = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FAST = 3,
    }
    #endregion ZoneHandlingZonehandlingModule

    #region FillingMethodType

    /// <summary>
    /// Definition of RalviVik Filling MethodType
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    public enum FillingMethodType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DEFAULT = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRAFTDOT24 = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OMNIFONT = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRAFTDOT9 = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOTDIGIT = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DASHDIGIT = 5,
    }
    #endregion FillingMethodType

    #region FlagsType

    /// <summary>
    /// Definition of RalviVik Flags Type
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    public enum FlagsType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DEFAULT = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        UPPERCASE = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LOWERCASE = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PUNCTUATION = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLUS = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        USER_DICT = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ALPHA = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NUMBERS = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ALL = 8,
    }
    #endregion FlagsType

    #region TradeOffType

    /// <summary>
    /// Definition of RalviVik TradeOffType
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/configuration", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/ocr/configuration")]
    public enum TradeOffType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        BALANCED = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FAST = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCURATE = 2,
    }
    #endregion TradeOffType

    #region RecognitionModuleType

    /// <summary>
    /// Definition of RalviVik Recognition MoudleType
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    public enum RecognitionModuleType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AUTO = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MTX = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MOR = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MAT = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FRX = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLUS3 = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLUS2 = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOT = 7,
    }
    #endregion RecognitionModuleType
}
