// Stand-in for the Exchange Web Services schema types of the SOAP proxy that 016's EWS sender was
// generated with: only the types and members the sender uses, mapped to XML for the SOAP calls.
using System.Xml.Serialization;

namespace RalviVik.Common.Mail.EWS
{
    internal static class Ns
    {
        public const string Messages = "http://schemas.microsoft.com/exchange/services/2006/messages";
        public const string Types = "http://schemas.microsoft.com/exchange/services/2006/types";
    }

    public enum MessageDispositionType { SaveOnly, SendOnly, SendAndSaveCopy }

    public enum BodyTypeType { HTML, Text }

    public enum ResponseClassType { Success, Warning, Error }

    /// <summary>
    /// Only sentitems is mapped here, while the EWS schema also names inbox, drafts and many other
    /// distinguished folders.
    /// </summary>
    public enum DistinguishedFolderIdNameType { sentitems }

    [XmlType(Namespace = Ns.Messages)]
    public class CreateItemType
    {
        [XmlElement(Order = 0)]
        public NonEmptyArrayOfAllItemsType Items;

        [XmlAttribute]
        public MessageDispositionType MessageDisposition;

        [XmlIgnore]
        public bool MessageDispositionSpecified;
    }

    [XmlType(Namespace = Ns.Types)]
    public class NonEmptyArrayOfAllItemsType
    {
        [XmlElement("Item", typeof(ItemType))]
        [XmlElement("Message", typeof(MessageType))]
        public ItemType[] Items;
    }

    [XmlType(Namespace = Ns.Types)]
    public class ArrayOfRealItemsType
    {
        [XmlElement("Item", typeof(ItemType))]
        [XmlElement("Message", typeof(MessageType))]
        public ItemType[] Items;
    }

    /// <summary>
    /// Only ItemId, Subject and Body are mapped, of the schema's many ItemType elements. Their
    /// relative order matches the schema's sequence, so they serialize in an order the schema
    /// allows.
    /// </summary>
    [XmlType(Namespace = Ns.Types)]
    [XmlInclude(typeof(MessageType))]
    public class ItemType
    {
        [XmlElement(Order = 0)]
        public ItemIdType ItemId;

        [XmlElement(Order = 1)]
        public string Subject;

        [XmlElement(Order = 2)]
        public BodyType Body;
    }

    /// <summary>
    /// Only the three recipient lists and From are mapped. Sender, which the schema places before
    /// ToRecipients, is absent, as are the other MessageType elements.
    /// </summary>
    [XmlType(Namespace = Ns.Types)]
    public class MessageType : ItemType
    {
        [XmlArray(Order = 0), XmlArrayItem("Mailbox", IsNullable = false)]
        public EmailAddressType[] ToRecipients;

        [XmlArray(Order = 1), XmlArrayItem("Mailbox", IsNullable = false)]
        public EmailAddressType[] CcRecipients;

        [XmlArray(Order = 2), XmlArrayItem("Mailbox", IsNullable = false)]
        public EmailAddressType[] BccRecipients;

        [XmlElement(Order = 3)]
        public SingleRecipientType From;
    }

    [XmlType(Namespace = Ns.Types)]
    public class BodyType
    {
        [XmlAttribute("BodyType")]
        public BodyTypeType BodyType1;

        [XmlText]
        public string Value;
    }

    [XmlType(Namespace = Ns.Types)]
    public class SingleRecipientType
    {
        [XmlElement("Mailbox")]
        public EmailAddressType Item;
    }

    [XmlType(Namespace = Ns.Types)]
    public class EmailAddressType
    {
        [XmlElement(Order = 0)]
        public string Name;

        [XmlElement(Order = 1)]
        public string EmailAddress;
    }

    [XmlType(Namespace = Ns.Types)]
    [XmlInclude(typeof(ItemIdType))]
    public abstract class BaseItemIdType
    {
    }

    [XmlType(Namespace = Ns.Types)]
    public class ItemIdType : BaseItemIdType
    {
        [XmlAttribute]
        public string Id;

        [XmlAttribute]
        public string ChangeKey;
    }

    [XmlType(Namespace = Ns.Types)]
    [XmlInclude(typeof(FileAttachmentType))]
    public class AttachmentType
    {
        [XmlElement(Order = 0)]
        public AttachmentIdType AttachmentId;

        [XmlElement(Order = 1)]
        public string Name;
    }

    [XmlType(Namespace = Ns.Types)]
    public class FileAttachmentType : AttachmentType
    {
        [XmlElement(DataType = "base64Binary", Order = 0)]
        public byte[] Content;
    }

    [XmlType(Namespace = Ns.Types)]
    public class AttachmentIdType
    {
        [XmlAttribute]
        public string Id;

        [XmlAttribute]
        public string RootItemId;

        [XmlAttribute]
        public string RootItemChangeKey;
    }

    [XmlType(Namespace = Ns.Messages)]
    public class CreateAttachmentType
    {
        [XmlElement(Order = 0)]
        public ItemIdType ParentItemId;

        [XmlArray(Order = 1), XmlArrayItem("FileAttachment", typeof(FileAttachmentType), Namespace = Ns.Types, IsNullable = false)]
        public AttachmentType[] Attachments;
    }

    [XmlType(Namespace = Ns.Messages)]
    public class SendItemType
    {
        [XmlArray(Order = 0), XmlArrayItem("ItemId", typeof(ItemIdType), Namespace = Ns.Types, IsNullable = false)]
        public BaseItemIdType[] ItemIds;

        [XmlElement(Order = 1)]
        public TargetFolderIdType SavedItemFolderId;

        [XmlAttribute]
        public bool SaveItemToFolder;
    }

    [XmlType(Namespace = Ns.Types)]
    public class TargetFolderIdType
    {
        [XmlElement("DistinguishedFolderId", typeof(DistinguishedFolderIdType))]
        public BaseFolderIdType Item;
    }

    [XmlType(Namespace = Ns.Types)]
    [XmlInclude(typeof(DistinguishedFolderIdType))]
    public abstract class BaseFolderIdType
    {
    }

    [XmlType(Namespace = Ns.Types)]
    public class DistinguishedFolderIdType : BaseFolderIdType
    {
        [XmlAttribute]
        public DistinguishedFolderIdNameType Id;
    }

    /// <summary>
    /// The schema's response message also carries DescriptiveLinkKey and MessageXml, which this
    /// stub leaves unmapped.
    /// </summary>
    [XmlType(Namespace = Ns.Messages)]
    [XmlInclude(typeof(ItemInfoResponseMessageType))]
    [XmlInclude(typeof(AttachmentInfoResponseMessageType))]
    public class ResponseMessageType
    {
        [XmlElement(Order = 0)]
        public string MessageText;

        [XmlElement(Order = 1)]
        public string ResponseCode;

        [XmlAttribute]
        public ResponseClassType ResponseClass;
    }

    [XmlType(Namespace = Ns.Messages)]
    public class ItemInfoResponseMessageType : ResponseMessageType
    {
        [XmlElement(Order = 0)]
        public ArrayOfRealItemsType Items;
    }

    [XmlType(Namespace = Ns.Messages)]
    public class AttachmentInfoResponseMessageType : ResponseMessageType
    {
        [XmlArray(Order = 0), XmlArrayItem("FileAttachment", typeof(FileAttachmentType), Namespace = Ns.Types, IsNullable = false)]
        public AttachmentType[] Attachments;
    }

    [XmlType(Namespace = Ns.Messages)]
    public class ArrayOfResponseMessagesType
    {
        /// <summary>
        /// Only three of the schema's response message element names are mapped. XmlSerializer
        /// skips any other element by default, so such replies contribute nothing to Items.
        /// </summary>
        [XmlElement("CreateItemResponseMessage", typeof(ItemInfoResponseMessageType))]
        [XmlElement("CreateAttachmentResponseMessage", typeof(AttachmentInfoResponseMessageType))]
        [XmlElement("SendItemResponseMessage", typeof(ResponseMessageType))]
        public ResponseMessageType[] Items;
    }

    [XmlType(Namespace = Ns.Messages)]
    public class BaseResponseMessageType
    {
        public ArrayOfResponseMessagesType ResponseMessages;
    }

    [XmlType(Namespace = Ns.Messages)]
    public class CreateItemResponseType : BaseResponseMessageType { }

    [XmlType(Namespace = Ns.Messages)]
    public class CreateAttachmentResponseType : BaseResponseMessageType { }

    [XmlType(Namespace = Ns.Messages)]
    public class SendItemResponseType : BaseResponseMessageType { }
}
