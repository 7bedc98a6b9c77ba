namespace RalviVik.WAFServices.DataContracts.ConnectToOutlook {

    #region FieldDataProviderType

    /// <summary>
    /// Definition of RalviVik FieldDataProviderType
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum FieldDataProviderType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AddressBookProvider = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RalviVikDALProvider = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EMailFieldProvider = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileCabinetFieldProvider = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FixedValueProvider = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FolderLevelProvider = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SQLQueryProvider = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PredefinedValueProvider = 7,
    }
    #endregion FieldDataProviderType

    #region QuickAccessSettingQueryFieldOperator

    /// <summary>
    /// Definition of RalviVik QuickAccessSettingQueryFieldOperator
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum QuickAccessSettingQueryFieldOperator {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AND = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OR = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOT = 2,
    }
    #endregion QuickAccessSettingQueryFieldOperator

    #region FileCabinetFieldProviderQueryFieldOperator

    /// <summary>
    /// Definition of RalviVik FileCabinetFieldProviderQueryFieldOperator
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum FileCabinetFieldProviderQueryFieldOperator {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AND = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OR = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOT = 2,
    }
    #endregion FileCabinetFieldProviderQueryFieldOperator

    #region FieldIndexingOptions

    /// <summary>
    /// Definition of RalviVik FieldIndexingOptions
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum FieldIndexingOptions {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FixedValue = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SQLQuery = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EMailField = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AddressBookField = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FolderLevel = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileCabinetField = 5,
    }
    #endregion FieldIndexingOptions

    #region MailItemProperty

    /// <summary>
    /// Definition of RalviVik MailItemProperty
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum MailItemProperty {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Attachments = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        BCC = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Body = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Categories = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CC = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Companies = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contact = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreationTime = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Direction = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EntryID = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        HTMLBody = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastModificationTime = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutlookVersion = 12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReceivedByName = 13,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReceivedOnBehalfOfName = 14,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReceivedTime = 15,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recipients = 16,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReplyRecipients = 17,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SenderEmailAddress = 18,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SenderName = 19,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SentOn = 20,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SentOnBehalfOfName = 21,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Size = 22,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Subject = 23,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        To = 24,
    }
    #endregion MailItemProperty

    #region LoginMethod

    /// <summary>
    /// Definition of RalviVik LoginMethod
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum LoginMethod {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Manual = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FixedUser = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WindowsLogin = 2,
    }
    #endregion LoginMethod

    #region WebClientIntegrationType

    /// <summary>
    /// Definition of RalviVik Web Client Integration Type
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum WebClientIntegrationType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Viewer = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResultList = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Download = 2,
    }
    #endregion WebClientIntegrationType
}
