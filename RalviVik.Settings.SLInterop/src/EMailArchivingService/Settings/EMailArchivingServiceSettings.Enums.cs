using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RalviVik.EMailArchivingService.Settings
{
  [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
  [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
  [SerializableAttribute()]
  [XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable = false)]
  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
  public enum ArchivingModes
  {
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Complete,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    AttachmentsOnly,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    MailBodyOnly,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    MailBodyAsLastSection,
  }

  [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
  [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
  [SerializableAttribute()]
  [XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable = false)]
  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
  public enum ArchivingOptions
  {
    [System.Runtime.Serialization.EnumMemberAttribute()]
    DeleteEMail,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    DeleteEMailPermanently,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    DeleteAttachments,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    MarkEMail,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    MoveEMail,
  }

  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
  [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
  [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
  [SerializableAttribute()]
  [XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable = false)]
  public enum DocumentFormats
  {
    [System.Runtime.Serialization.EnumMemberAttribute()]
    EML,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    PDF,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    PDFA,
  }

  [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
  [SerializableAttribute()]
  [XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable = false)]
  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
  [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
  public enum EMailProperties
  {
    [System.Runtime.Serialization.EnumMemberAttribute()]
    SendDate,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    ReceivedDate,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Recipients,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Sender,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Subject,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Contact,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Direction,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Size,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    CC,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    BCC,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    SendTo,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    AttachmentNames,
  }

  [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
  [SerializableAttribute()]
  [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
  [XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice", IsNullable = false)]
  public enum EMailProviders
  {
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Custom,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    GoogleMail,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    GMX,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Webde,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Yahoo,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    AppleMail,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    MsExchange,
    [System.Runtime.Serialization.EnumMemberAttribute()]
    Office365,
  }
}
