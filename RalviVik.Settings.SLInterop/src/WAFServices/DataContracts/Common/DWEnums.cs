namespace RalviVik.WAFServices.DataContracts.Common {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/interop", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    public enum DWFieldType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Text,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Numeric,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Memo,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Date,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Keyword,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Decimal,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Keywords,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Long,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        StringA,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        StringW,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Table,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Field,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormattedField,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FreeMemo,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FreeText,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        GroupByLast,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        GroupByNumber,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        GroupByText,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MEMO,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        VARCHAR,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateTime,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Int,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        String,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DWDate,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DWDateTime,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DWDecimal,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DWKeyword,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DWNumeric,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        KeywordList,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Section,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DWFT_DATE,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DWFT_KEYWORDS,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DWFT_MEMO,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DWFT_NUMBER,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DWFT_STRING,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Integer,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        List,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MemoDB,

    }
    
    /// <summary>
    /// the actions a user can perform on a annotation
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/interop", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    public enum DWFileCabinetAnnotationRights {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NEW,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DELETE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CHANGE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STAMP,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HIDE_GRAPHICAL_ELEMENT,
    }
    
    /// <summary>
    /// the rights a user has for given file cabinet field
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/interop", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    public enum DWFileCabinetFieldRights {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MAY_BE_EMPTY,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ALLOW_ENTRIES_NOT_IN_SELECT_LIST,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ALLOW_NEW_VALUES,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        READ,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SEARCH,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WRITE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MODIFY_INDEX_ENTRIES,
    }
    
    /// <summary>
    /// the actions a user can perform on a file cabinet, e.g. open, view, modify index data, modify documents, etc..
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/interop", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    public enum DWFileCabinetRights {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OWNER,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MODIFY_RIGHTS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OPERATOR,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDIT_DIALOGS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        APPEND,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SEARCH,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDIT_INDEX_DATA,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DISPLAY_DOCUMENT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EDIT_DOCUMENTS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DELETE_DOCUMENTS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EXPORT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        APPEND_TO_RO,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MODIFY_RO_DOCUMENT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ADD_ENTRIES_TO_SLRO_FIELDS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CHECKOUT,
    }
    
    /// <summary>
    /// functional rights such as administration
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/interop", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    public enum DWFunctionalRights {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SYSTEM_ADMIN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ORGANIZATION_ADMIN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FILECABINETS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        USERMANAGEMENT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEBADMIN_MANAGESMARTCONNECT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEBADMIN_MANAGEWEBBASKET,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEBADMIN_MANAGEEMAILALERT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEBADMIN_MANAGEMFPWORKFLOW,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEBADMIN_MANAGEOCRTEMPLATE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEBADMIN_MANAGEC2OUTLOOK,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BPW_DESIGNWORKFLOWS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEBADMIN_MANAGEPRINTERCONFIG,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEBADMIN_MANAGEWEBCAPTURECONFIG,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEBADMIN_MANAGEDWREQUEST,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEBADMIN_MANAGEINTELLIX,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEBADMIN_MANAGECONNECTTOMAIL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STAMPS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SELECTLISTS,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigureRalviVikDesktop,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigureRalviVikDesktopEnterprise,

        // The SmartConnect Configurator's (009, 012) names for the two rights it asks for at login: to
        // configure SmartConnect, and to manage who may use a configuration.
        ModifySmartConnect = ConfigureRalviVikDesktop,
        RightsSmartConnect = ConfigureRalviVikDesktop,
        SmartConnectManage = ConfigureRalviVikDesktopEnterprise,
        // Members the Printer Configurator (004) names.
        UserRights = USERMANAGEMENT,
    }
    
    /// <summary>
    /// Product Identifiers
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/interop", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    public enum DWProductTypes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RalviVikClient,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RalviVikSite,
        
        /// <summary>
        /// old CONNECTivity
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONNECTToRicoh,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONNECTToToshiba,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONNECTToXerox,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONNECTToSharp,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONNECTToMOSS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmartConnect,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebClient,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ROWebClient,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TaskList,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailAlert,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONNECTToOutlook,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mobile,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailArchivingServer,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SettingsServer,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlatformService,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkflowManager,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recognition,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecognitionEnh,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Import,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DWRequest,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONNECTToOKI,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONNECTToRicohOnline,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BarcodeAndForms,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Desktop,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CloudPrinting,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrinterConfigurator,

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/interop", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    public enum DWSystemVariableName {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentUserShortName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentUserLongName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentDate,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentDateTime,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentUserEmail,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Clipboard,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportDirectoryName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportParentDirectoryName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileExtension,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileNameWithExtension,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileModificationDateTime,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileCreationDateTime,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentSelectedText,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApplicationName,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApplicationVersion,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AttachmentName,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AttachmentsCount,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CardDate,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentTime,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateTime,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentCount,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastRawTextDocumentWithBWGuid,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastRawTextDocumentWithDBGuid,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastStoredDocumentGuid,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastStoredDocumentName,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LocalDateTime,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MACHINE_NAME,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MONTH_END,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MONTH_START,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MY_DEPARTMENT,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MY_EMAIL_ADDRESS,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MY_ORGANIZATION,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MY_POSITION,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MY_USER_FIRST_NAME,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MY_USER_LAST_NAME,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MY_USER_NAME,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NONE,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Nothing,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SenderName,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerModuleLastBasketGuidUsed,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerModuleLastBasketNameUsed,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerModuleLastFileCabinetGuidUsed,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerModuleLastUserNameUsed,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TODAY,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserLongName,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Username,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        YESTERDAY,

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public enum DateSystemVariableKey {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentDate,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentDateTime,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileCreationDateTime,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileModificationDateTime,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CardDate,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentTime,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LocalDateTime,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Time,
        Date = CurrentDate,
        DateTime = CurrentDateTime,
    }
    
    /// <summary>
    /// All managed jobs defined their source (e.g. where the document is generated stated by the plugin)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/interop", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/interop")]
    public enum DocumentSourceType {
        
        /// <summary>
        /// Lets you do something better with a received document
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Printer,
        
        /// <summary>
        /// Lets you process a scanned document
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Scanner,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebCapture,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomPrint,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DesktopDevice,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Import,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrinterQueue,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Scan,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        WindowsPrinter,

    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/stamp")]
    public enum FontUnits {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        World,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Display,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pixel,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Point,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inch,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Document,
       
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Millimeter,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public enum ImageFormat {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        unknown,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        bmp,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ico,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        jpg,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        png,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        tif,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        gif,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        pdf,
        // Members the Printer Configurator (004) names.
        JPG = jpg,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public enum LengthUnit {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        px,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        cm,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        inch,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        twip,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pixel,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        cms,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        inches,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        pixels,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        twips,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Millimeter,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Absolute,
        Inch = inches,
        Twip = twips,
        DeviceIndependentUnit = pixels,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public enum MimeType {

        [System.Xml.Serialization.XmlEnumAttribute("application/msword")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        applicationmsword,
        
        [System.Xml.Serialization.XmlEnumAttribute("application/pdf")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        applicationpdf,
        
        [System.Xml.Serialization.XmlEnumAttribute("application/postscript")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        applicationpostscript,
        
        [System.Xml.Serialization.XmlEnumAttribute("application/xml")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        applicationxml,
        
        [System.Xml.Serialization.XmlEnumAttribute("application/zip")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        applicationzip,
        
        [System.Xml.Serialization.XmlEnumAttribute("image/bmp")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        imagebmp,
        
        [System.Xml.Serialization.XmlEnumAttribute("image/gif")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        imagegif,
        
        [System.Xml.Serialization.XmlEnumAttribute("image/jpeg")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        imagejpeg,
        
        [System.Xml.Serialization.XmlEnumAttribute("image/png")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        imagepng,
        
        [System.Xml.Serialization.XmlEnumAttribute("image/tiff")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        imagetiff,
        
        [System.Xml.Serialization.XmlEnumAttribute("text/css")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        textcss,
        
        [System.Xml.Serialization.XmlEnumAttribute("text/html")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        texthtml,
        
        [System.Xml.Serialization.XmlEnumAttribute("text/plain")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        textplain,
        
        [System.Xml.Serialization.XmlEnumAttribute("text/richtext")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        textrichtext,
        
        [System.Xml.Serialization.XmlEnumAttribute("text/rtf")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        textrtf,
        // Members the Printer Configurator (004) names.
        PDF = applicationpdf,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public enum NumericSystemVariableKey {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PageNumber,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastStoredDocumentID,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public enum ObjectTypeHint {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unspecified,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecZone,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecField,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemVariable,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectType_Barcode,
        // Members the Printer Configurator (004) names.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INDEXFIELD,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        IndexFile,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        String,

    }
}
