namespace RalviVik.WAFServices.DataContracts.Relations {

    #region RelationSettingsType

    /// <summary>
    /// Definition of RalviVik RelationSettingsType
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4561.18984")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/relations")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/relations", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/relations")]
    public enum RelationSettingsType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Role = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmartConnect = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        C2MFP_Workflow = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Notification_Rule = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebBasket = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OCRTemplate = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Organization = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Server = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatabaseConnection = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        StorageLocation = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileConnection = 12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group = 13,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        GeneralProfile = 14,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SearchDialog = 15,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        StoreDialog = 16,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResultDialog = 17,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileCabinetProfile = 18,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SMTPConnection = 19,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SolrConnection = 20,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutlookConfiguration = 21,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutlookAccessSetting = 22,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrinterConfiguration = 23,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EMailImportConfiguration = 24,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DWRequestLite = 25,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        IntellixConnection = 26,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stamp = 27,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        StorageServer = 28,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CollaborationServer = 29,
        // Members the Printer Configurator (004) names; it replaces a configuration's relations, which it
        // reads as PrintConfiguration ones, under the name FileCabinet.
        FileCabinet = PrinterConfiguration,
        Configuration = PrinterConfiguration,
        PrintConfiguration = PrinterConfiguration,
        // The configurator's (009) spelling.
        Smartconnect = SmartConnect,
    }
    #endregion RelationSettingsType

    #region RelationRight

    /// <summary>
    /// Definition of RalviVik RelationRight
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4561.18984")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/relations")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/relations", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/relations")]
    public enum RelationRight {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Admin = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Usage = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GroupRight = 4,
        // The configurator's names for the same rights.
        Read = Usage,
        Manage = Admin,
        // Members the Printer Configurator (004) names.
        Execute = Usage,
        // The configurator's (009) name for the usage right.
        Trigger = Usage,
    }
    #endregion RelationRight
}
