namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("AnchorType", Namespace=@"http://dev.ralvivik.com/settings/recognition/base", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public enum AnchorType {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        TopLeft,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        TopRight,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        BottomLeft,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        BottomRight,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Custom,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ClassificationBase,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ClassificationCustomer,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        EmailListItem,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Mail,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        None,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Standard,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Static,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Target,
    }

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("DWDialogTypes", Namespace=@"http://dev.ralvivik.com/settings/recognition/base", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public enum DWDialogTypes {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Search,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Store,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ResultList,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ResultTree,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        InfoDialog,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        GeneralSearch,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        StandardSearch,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [System.Xml.Serialization.XmlRootAttribute("DocCreationMode", Namespace=@"http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    public enum DocCreationMode {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        UserDecision,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        SingleDocument,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        DocumentPerFile,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute("ExchangeImageResponseType", Namespace=@"http://www.ralvivik.com/Link2/DataExchange", IsNullable=false)]
    [DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    public enum ExchangeImageResponseType {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        OK,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        [System.Xml.Serialization.XmlEnumAttribute("Image Missing")]
        ImageMissing,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        NeedTransfer,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Ok,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Processed,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [System.Xml.Serialization.XmlRootAttribute("ExtractionEngine", Namespace=@"http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    public enum ExtractionEngine {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Undefined,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        OCRService,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        OCRServiceUseRalvivikCorrectionEngine,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        TextgrabSDK,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ClipboardOnly,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ScreenScraperSDKNative,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ScreenScraperSDKOCR,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ScreenScraperSDKOCRRalviVikCorrectionEngine,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ScreenScraperSDKOCRUseInternalCorrectionEngine,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ScreenScraperSDKFullText,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ScreenScraperSDKAutomatic,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ScreenScraperSDKTextOnlyEngine,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        UIAutomationScrapingEngine,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Automatic,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        DwtrainDotNet,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ExternalOnly,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        LocalContentBased,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        LocalLayoutBased,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Native,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        NativeForceWindowsDocumentIntelligence,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        NativePlusWindowsOcr,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Synview,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Win7,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        WindowsDocumentIntelligence,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        WindowsOcr,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [System.Xml.Serialization.XmlRootAttribute("FileOrderingMode", Namespace=@"http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    public enum FileOrderingMode {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        UserDecision,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        FileNameAscending,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        FileNameDescending,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        StoreDateAscending,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        StoreDateDescending,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("FontSmoothingType", Namespace=@"http://dev.ralvivik.com/settings/recognition/base", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public enum FontSmoothingType {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Unknown,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Standard,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ClearType,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [System.Xml.Serialization.XmlRootAttribute("IndexEnhancementTargetDialogAction", Namespace=@"http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    public enum IndexEnhancementTargetDialogAction {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        None,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ExecuteOnDialogOpened,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        CloseDialogAfterExecution,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("ListSelectionMode", Namespace=@"http://dev.ralvivik.com/settings/recognition/base", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public enum ListSelectionMode {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        SelectAllEntries,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        UserSelection,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute("MessageReason", Namespace=@"http://www.ralvivik.com/Link2/DataExchange", IsNullable=false)]
    [DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    public enum MessageReason {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        [System.Xml.Serialization.XmlEnumAttribute("Not Specified")]
        NotSpecified,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        [System.Xml.Serialization.XmlEnumAttribute("Empty  Field")]
        EmptyField,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute("MessageSeverityType", Namespace=@"http://www.ralvivik.com/Link2/DataExchange", IsNullable=false)]
    [DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    public enum MessageSeverityType {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Info,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Warning,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Error,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.ralvivik.com/Link2/DataExchange")]
    [System.Xml.Serialization.XmlRootAttribute("ObjectKind", Namespace=@"http://www.ralvivik.com/Link2/DataExchange", IsNullable=false)]
    [DataContractAttribute(Namespace="http://www.ralvivik.com/Link2/DataExchange")]
    public enum ObjectKind {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        [System.Xml.Serialization.XmlEnumAttribute("Not Specified")]
        NotSpecified,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Zone,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Connection,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Field,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Anchor,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Grabbing,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Configuration,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ControlDef,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ControlDefHead,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Recognition,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Transformation,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Button,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("RecognitionEvaluation", Namespace=@"http://dev.ralvivik.com/settings/recognition/base", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public enum RecognitionEvaluation {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Unknown,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Correct,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Wrong,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("RecognitionTechnology", Namespace=@"http://dev.ralvivik.com/settings/recognition/base", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public enum RecognitionTechnology {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        OCR,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Native,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Barcode,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ICR,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        None,
    }

    
    /// <remarks/>
    [System.FlagsAttribute()]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    public enum SmartConnectContentFilterFlags : uint {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        None = 0,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ExcludeFaceSampleImages = 1,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ExcludeFaceSampleTextshots = 2,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ExcludeSamples = 7,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ExcludeBody = 4294967295,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://dev.ralvivik.com/settings/recognition/smartconnect")]
    [System.Xml.Serialization.XmlRootAttribute("SmartConnectType", Namespace=@"http://dev.ralvivik.com/settings/recognition/smartconnect", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/smartconnect")]
    public enum SmartConnectType {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        SmartSearch,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        SmartStore,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        SmartIndexEnhancement,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        SmartIndexAndStore,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Advanced,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        None,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Restricted,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        SmartConnectButtonOnly,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        Var,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute("WildCardSearch", Namespace=@"http://dev.ralvivik.com/settings/recognition/base", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public enum WildCardSearch {
        
        /// <remarks/>
        [EnumMemberAttribute()]
        ExtactSearch,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        PrefixSearch,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        SuffixSearch,
        
        /// <remarks/>
        [EnumMemberAttribute()]
        InfixSearch,
    }
}
