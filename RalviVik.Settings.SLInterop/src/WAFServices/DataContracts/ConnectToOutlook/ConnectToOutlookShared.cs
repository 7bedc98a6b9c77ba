namespace RalviVik.WAFServices.DataContracts.ConnectToOutlook {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum ArchivingModes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Complete,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AttachmentsOnly,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MailBodyAsLastSection,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum ArchivingOptions {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteEMail,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteEMailPermanently,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteAttachments,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MarkEMail,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LeaveUnchanged,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum ContactItemProperty {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AssistantName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AssistantTelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BillingInformation,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Body,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Business2TelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessAddress,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessAddressCity,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessAddressCountry,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessAddressPostalCode,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessAddressPostOfficeBox,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessAddressState,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessAddressStreet,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessFaxNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessHomePage,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessTelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CallbackTelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CarTelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Categories,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Children,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Companies,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompanyAndFullName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompanyLastFirstNoSpace,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompanyLastFirstSpaceOnly,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompanyMainTelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompanyName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ComputerNetworkName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConversationIndex,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConversationTopic,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomerID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Department,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email1Address,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email1AddressType,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email1DisplayName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email1EntryID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email2Address,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email2AddressType,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email2DisplayName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email2EntryID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email3Address,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email3AddressType,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email3DisplayName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email3EntryID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EntryID,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileAs,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirstName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FTPSite,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullNameAndCompany,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GovernmentIDNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hobby,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Home2TelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HomeAddress,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HomeAddressCity,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HomeAddressCountry,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HomeAddressPostalCode,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HomeAddressPostOfficeBox,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HomeAddressState,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HomeAddressStreet,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HomeFaxNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HomeTelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Initials,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternetFreeBusyAddress,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISDNNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobTitle,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Language,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastFirstAndSuffix,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastFirstNoSpace,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastFirstNoSpaceCompany,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastFirstSpaceOnly,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastFirstSpaceOnlyCompany,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastNameAndFirstName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MailingAddress,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MailingAddressCity,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MailingAddressCountry,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MailingAddressPostalCode,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MailingAddressPostOfficeBox,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MailingAddressState,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MailingAddressStreet,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManagerName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MessageClass,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MiddleName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mileage,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MobileTelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NetMeetingAlias,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NetMeetingServer,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NickName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OfficeLocation,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrganizationalIDNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherAddress,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherAddressCity,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherAddressCountry,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherAddressPostalCode,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherAddressPostOfficeBox,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherAddressState,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherAddressStreet,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherFaxNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherTelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutlookVersion,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PagerNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonalHomePage,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryTelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Profession,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RadioTelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReferredBy,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Spouse,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Subject,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suffix,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TelexNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Title,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TTYTDDTelephoneNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebPage,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YomiCompanyName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YomiFirstName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YomiLastName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Anniversary,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Birthday,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreationTime,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastModificationTime,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum DALDriverType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MySQL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MSSQL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ORACLE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ODBC,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum DWOutputType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NONE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RTF_OUTPUT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TXT_OUTPUT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MSG_OUTPUT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum DocumentFormats {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MSG,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOC,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PDF,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PDFA,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RTF,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttooutlook")]
    public enum EMailType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Incoming,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Outgoing,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Any,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Manual,
    }
}
