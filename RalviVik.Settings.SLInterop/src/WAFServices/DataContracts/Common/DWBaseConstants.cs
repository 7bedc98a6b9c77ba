namespace RalviVik.WAFServices.DataContracts.Common {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public enum TextSystemVariableKey {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentUserShortName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentUserLongName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentUserEmail,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentOrganization,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SourceApplication,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrintingApplication,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileExtension,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileNameWithExtension,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportDirectoryName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportParentDirectoryName,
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
        CurrentUserId,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentCount,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastBasketGuidUsed,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastBasketNameUsed,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastDocTypeUsed,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastFileCabinetGuidUsed,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastRawTextDocumentWithBWGuid,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastRawTextDocumentWithDBGuid,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastStoredDocumentGuid,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastStoredDocumentName,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastUserIdUsed,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastUserNameUsed,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sendername,
        UserLongName = CurrentUserLongName,
        Username = CurrentUserShortName,
        SourceAppName = SourceApplication,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public enum TimeUnit {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        sec,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        min,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        hour,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        day,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        week,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        month,

        // The names the Printer Configurator (004) uses for the same units.
        Second = sec, Minute = min, Hour = hour, Day = day, Week = week, Month = month,
        Seconds = sec, Minutes = min, Hours = hour, Days = day, Weeks = week, Months = month,
    }
}
