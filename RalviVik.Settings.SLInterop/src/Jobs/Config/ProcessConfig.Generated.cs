namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum AnchorType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TopLeft,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TopRight,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BottomLeft,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BottomRight,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Absolute,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Anchor,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EndOfTableZone,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Horizontal,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Right,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RelativeToAnchor,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmartAnchor,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StartAndEndAnchor,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Vertical,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Whole,
        CustomPosition = Custom,
        Invalid = None,
        Unknown = None,
        Offset = RelativeToAnchor,
        Page = Absolute,
        RelativeToTopRight = TopRight,
        RelativeToBottomRight = BottomRight,
        RelativeToBottomLeft = BottomLeft,
        Smart = SmartAnchor,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum ColumnCellLayoutType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiRow,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleRowTop,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleRowBottom,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Right,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Strict,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Center,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum DWDialogTypes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Search,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Store,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResultList,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResultTree,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InfoDialog,
        // Members the Printer Configurator (004) names.
        StoreDialog = Store,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules", IsNullable=false)]    
    public enum DateRuleOperands {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equals,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Before,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        After,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum DocConversionTargetType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pdf,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PdfA,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum DocType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AnyType,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pdf,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Image,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Office,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        File,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invoice,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum ExtractionEngine {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TextgrabSDK,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScreenScraperSDK,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum ItemGroupType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Element,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TableColumns,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TableRows,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HorizontalTable,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VerticalTable,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TableRow,
        Row = TableRow,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum ListSelectionMode {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SelectAllEntries,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserSelection,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum LocationType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Directory,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubDirectories,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Local,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum MappingBehavior {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TakeDefault,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fail,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TakeKey,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DontSetValue,
        NoMapping = Disabled,
        None = Disabled,
        ReplaceOrTakeDefault = TakeDefault,
        UseDefaultValue = TakeDefault,
        ReplaceOrThrow = Fail,
        ReplaceListedValuesOnly = TakeKey,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef", IsNullable=false)]
    public enum MetadataIndexingType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ZUGFeRD,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Strict,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WithXsd,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/rules", IsNullable=false)]    
    public enum NumericRuleOperands {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equals,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GreaterThan,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LessThan,
        // Members the Printer Configurator (004) names.
        Equal = Equals,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum PageOrderType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirstToLast,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastToFirst,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TopBottomFromLeftToRight,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Vertical,
        Ascending = FirstToLast,
        FromBeginning = FirstToLast,
        FromStart = FirstToLast,
        InOrder = FirstToLast,
        IncreasingIndex = FirstToLast,
        Descending = LastToFirst,
        FromEnd = LastToFirst,
        ReverseOrder = LastToFirst,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef", IsNullable=false)]
    public enum ProcessHostType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Server,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Client,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DecideAtRuntime,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef", IsNullable=false)]
    public enum ProcessType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AddOverlay,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoSubProcess,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Index,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IndexAndStore,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotifyUser,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Print,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recognize,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sign,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SelectProcess,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Separate,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StartIntellix,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Store,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EvaluateRule,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecognizePrinterProcess,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SeparatePrinterProcess,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrinterProcess,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Import,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Convert,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Improve,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExternalIndex,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PluginIndex,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecognizeMetadata,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Printer,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecognizePrinter,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SeparatePrinter,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DW,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExternalConverter,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessProcess,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SeparateProcess,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACTIVITY_OVERLAP,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Action,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AddOverlayAct,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClassificationProcess,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocAdd,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentProcessing,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailAct,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileImport,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportProcess,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        IndexAct,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        IndexBySample,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobProcess,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MetadataGeneration,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotifyUserAct,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutputProcessing,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PatchProcessing,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PostArchiving,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Primary,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrintAct,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrintAction,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrintConversion,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrintProcess,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrinterProcessAct,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RECOGNIZE,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recognition,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecognizeAct,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecognizePrint,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecognizeProcess,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reindex,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SEPARATE,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SEPARATEPROCESS,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SelectProcessAct,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SeparateAct,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Separation,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SetProcess,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SignAct,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SignAction,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Start,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        StartIntellixAct,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        StoreAct,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TextRuleRC,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        WatermarkProcess,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebCapture,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebInput,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebMetadataRecognition,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebRecognition,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        baCreatePrintJob,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        baRedirectToPrintQueue,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Overlay,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum ReadingDirectionType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Forward,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Backward,
        // Members the Printer Configurator (004) names.
        HorizontalLeftToRight = Forward,
        LeftRight = Forward,
        LeftToRight = Forward,
        LeftToRightFromTopToBottom = Forward,
        RightToLeft = Backward,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum RecognitionEvaluation {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Correct,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wrong,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    public enum RecognitionTechnology {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OCR,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Native,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OCRandBarcode,
    }
}
