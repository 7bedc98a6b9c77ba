/*
 * Turns a DWMailMessage into Exchange Web Services calls on a binding that DWEWSMailSender builds
 * for each send from the connection, using default credentials when none are set. A message
 * without attachments goes out as a single CreateItem request with SendOnly disposition. With
 * attachments it is first saved with SaveOnly. CreateAttachment then adds the files to that item,
 * and SendItem sends it and files a copy in Sent Items. DWEWSSyncSender makes these calls blocking
 * and throws on any non-success response; DWEWSASyncSender chains them through the binding's
 * completed events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RalviVik.Common.Mail.EWS;

namespace RalviVik.Common.Mail
{
	/// <summary>
	/// Base for both senders: Send() builds the message and picks the path, and the subclasses run
	/// the calls, so SendOnly and SendAndSave each receive a ready CreateItem request.
	/// </summary>
	abstract class DWEWSSender
	{
		protected ExchangeServiceBinding esb;
		protected DWMailMessage msg;
		protected abstract void SendOnly(CreateItemType request);
		protected abstract void SendAndSave(CreateItemType request);

		public DWEWSSender(ExchangeServiceBinding esb, DWMailMessage msg)
		{
			this.esb = esb;
			this.msg = msg;
		}

		private EmailAddressType GetAddress(DWMailAddress address)
		{
			EmailAddressType eat = new EmailAddressType();
			eat.EmailAddress = address.Address;
			eat.Name = address.DisplayName;
			return eat;
		}

		/// <summary>
		/// An empty list gives a zero-length array rather than null, so every recipient field of
		/// the message is set.
		/// </summary>
		private EmailAddressType[] EnumAdresses(List<DWMailAddress> dwadresses)
		{
			var eats = new EmailAddressType[dwadresses.Count];
			for (int t = 0; t < dwadresses.Count; t++)
			{
				eats[t] = GetAddress(dwadresses[t]);
			}
			return eats;
		}

		private MessageType CreateMessage(DWMailMessage msg)
		{
			var message = new MessageType();
			// From is set only when an address is present; a From whose Address is null or empty
			// is left out of the request.
			if (msg.From != null && !string.IsNullOrEmpty(msg.From.Address))
			{
				message.From = new SingleRecipientType();
				message.From.Item = GetAddress(msg.From);
			}

			message.ToRecipients = EnumAdresses(msg.To);
			message.CcRecipients = EnumAdresses(msg.CC);
			message.BccRecipients = EnumAdresses(msg.Bcc);

			message.Subject = msg.Subject;
			message.Body = new BodyType();
			// The body is always sent as plain text.
			message.Body.BodyType1 = BodyTypeType.Text;
			message.Body.Value = msg.Body;

			return message;
		}

		private AttachmentType[] GetAttachments()
		{
			var attachs = new AttachmentType[msg.Attachments.Count];
			FileAttachmentType attachment = null;
			for (int t = 0; t < msg.Attachments.Count; t++)
			{
				attachment = new FileAttachmentType();
				// When no name is given, the full FilePath, directory included, becomes the
				// attachment name.
				attachment.Name = string.IsNullOrEmpty(msg.Attachments[t].Name) ? msg.Attachments[t].FilePath : msg.Attachments[t].Name;
				// The whole file is read into memory; a missing or unreadable file throws here,
				// before the CreateAttachment request is made.
				attachment.Content = File.ReadAllBytes(msg.Attachments[t].FilePath);
				attachs[t] = attachment;
			}
			return attachs;
		}

		protected void ThrowOnError(string caller, ResponseMessageType responseMessage)
		{
			// Any response class other than Success, warnings included, becomes an Exception
			// carrying the caller label and the server's response code and text.
			if (responseMessage.ResponseClass != ResponseClassType.Success)
				throw new Exception(String.Format("A call to {0} failed. Error {1}: {2}", caller, responseMessage.ResponseCode, responseMessage.MessageText));
		}

		protected static ItemIdType GetMessageID(ItemInfoResponseMessageType rmResponseMessage)
		{
			ItemIdType result = null;
			// Returns null when the response carries no items; otherwise copies the id of the
			// first item, the only one a single-item CreateItem request produces.
			if (rmResponseMessage.Items != null && rmResponseMessage.Items.Items != null)
			{
				result = new ItemIdType();
				result.Id = rmResponseMessage.Items.Items[0].ItemId.Id;
				result.ChangeKey = rmResponseMessage.Items.Items[0].ItemId.ChangeKey;
			}

			return result;
		}

		protected static ItemIdType GetMessageID(AttachmentInfoResponseMessageType amAttachmentResponseMessage)
		{
			// Adding attachments changes the parent item, so its id and current change key come
			// from the first attachment's RootItemId and RootItemChangeKey; the change key from
			// CreateItem would be stale for SendItem.
			return new ItemIdType()
				{
                    Id = amAttachmentResponseMessage.Attachments[0].AttachmentId.RootItemId,
					ChangeKey = amAttachmentResponseMessage.Attachments[0].AttachmentId.RootItemChangeKey
				};
		}

		protected static CreateItemType GetCreateMessageRequest(MessageType message, MessageDispositionType msgDispType)
		{
			CreateItemType request = new CreateItemType();
			request.MessageDisposition = msgDispType;
			// The Specified flag must be true or the serialized request carries no disposition at
			// all.
			request.MessageDispositionSpecified = true;
			request.Items = new NonEmptyArrayOfAllItemsType();
			request.Items.Items = new ItemType[1];
			request.Items.Items[0] = message;
			return request;
		}

		protected CreateAttachmentType CreateAttachmentsRequest(ItemIdType msgID)
		{
			CreateAttachmentType request = new CreateAttachmentType();
			request.ParentItemId = msgID;
			request.Attachments = GetAttachments();
            return request;
		}

		protected static SendItemType CreateSendRequest(ItemIdType iID)
		{
			// Create a SendItem request to send the message and save a copy in the Sent Items folder.
			SendItemType sendItemRequest = new SendItemType();

			// Contains the array of item identifiers for the items to send.
			sendItemRequest.ItemIds = new BaseItemIdType[1];

			// Contains the folder ID of the folder to save the item in.
			sendItemRequest.SavedItemFolderId = new TargetFolderIdType();
			DistinguishedFolderIdType TargetFolder = new DistinguishedFolderIdType();
			TargetFolder.Id = DistinguishedFolderIdNameType.sentitems;
			sendItemRequest.SavedItemFolderId.Item = TargetFolder;

			// Indicates whether the item being sent should be saved.
			sendItemRequest.SaveItemToFolder = true;

			sendItemRequest.ItemIds[0] = iID;
			return sendItemRequest;
		}

		public void Send()
		{
			//Build the message
			var message = CreateMessage(msg);

			// Example: two attachments take the SaveOnly path of CreateItem, CreateAttachment and
			// SendItem; zero attachments take one SendOnly request.
			if (msg.Attachments.Count == 0)
				this.SendOnly(GetCreateMessageRequest(message, MessageDispositionType.SendOnly));
			else
			{
				this.SendAndSave(GetCreateMessageRequest(message, MessageDispositionType.SaveOnly));
			}

		}

	}


	class DWEWSASyncSender : DWEWSSender
	{
		public DWEWSASyncSender(ExchangeServiceBinding esb, DWMailMessage msg): base(esb, msg){}

		private void CreateAttachments(CreateAttachmentType attachementRequest)
		{
			// Call the CreateAttachment operation to create attachments.
			esb.CreateAttachmentCompleted += new CreateAttachmentCompletedEventHandler(esb_CreateAttachmentCompleted);
			// The handler is attached to this sender's own binding before the call, so the
			// completion event continues the chain.
			esb.CreateAttachmentAsync(attachementRequest);
		}

		private void esb_CreateAttachmentCompleted(object sender, CreateAttachmentCompletedEventArgs e)
		{
			// If the call is cancelled, fails or is not successful, the chain stops and nothing is
			// sent; no error reaches whoever called Send.
			if(!e.Cancelled && e.Error == null && e.Result.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Success)
				Send(CreateSendRequest(GetMessageID(e.Result.ResponseMessages.Items[0] as AttachmentInfoResponseMessageType)));
		}

		private void Send(SendItemType siSendItem)
		{
			// Last step of the chain; no completion handler is attached, so its outcome is not
			// observed.
			esb.SendItemAsync(siSendItem);
		}

		protected override void SendOnly(CreateItemType request)
		{
			// No completion handler is attached on this single-request path, so the result is not
			// checked.
			esb.CreateItemAsync(request);
		}

		protected override void SendAndSave(CreateItemType request)
		{
			// Completion continues in esb_CreateItemCompleted, which adds the attachments and then
			// sends.
			esb.CreateItemCompleted += new CreateItemCompletedEventHandler(esb_CreateItemCompleted);
			esb.CreateItemAsync(request);
		}

		private void esb_CreateItemCompleted(object sender, CreateItemCompletedEventArgs e)
		{
			// e.Result is read only when there is no error and no cancellation; the new item's id
			// feeds the attachment request.
			if (!e.Cancelled && e.Error == null)
				CreateAttachments(CreateAttachmentsRequest(GetMessageID(e.Result.ResponseMessages.Items[0] as ItemInfoResponseMessageType)));
		}
	}


	public class DWEWSMailSender : IDWMailSender
	{
		private DWEWSMailConnection connection;
		public DWEWSMailSender(DWEWSMailConnection connection)
		{
			this.connection = connection;
		}

		private ExchangeServiceBinding GetESB()
		{
			ExchangeServiceBinding esb = new ExchangeServiceBinding();
			
			// Without credentials the binding falls back to the process's default credentials.
			if (connection.Credentials == null)
				esb.UseDefaultCredentials = true;
			else
			{
				esb.Credentials = connection.Credentials;
			}

			esb.Url = connection.ServiceUrl;
			return esb;
		}


		public void Send(DWMailMessage msg)
		{
			// Blocks until the last EWS call returns; failed responses surface as exceptions.
			DWEWSSyncSender sender = new DWEWSSyncSender(GetESB(), msg);
			sender.Send();
		}

		public void Send(string from, string to, string subject, string body)
		{
			Send(new DWMailMessage(from, to, subject, body));
		}
		
		public void SendAsync(DWMailMessage msg)
		{
			// Returns as soon as the first CreateItem call has started; the later steps run from
			// completion events.
			DWEWSASyncSender sender = new DWEWSASyncSender(GetESB(), msg);
			sender.Send();
		}

	}


	class DWEWSSyncSender : DWEWSSender
	{
		public DWEWSSyncSender(ExchangeServiceBinding esb, DWMailMessage msg): base(esb, msg){}

		private ItemIdType CreateEWSMessage(CreateItemType request)
		{
			// Creates the SaveOnly item and checks the first response before casting it to read
			// the new id.
			var response = esb.CreateItem(request);

			// Get the response message and check the success of the operation.
			ThrowOnError("CreateMessage", response.ResponseMessages.Items[0]);

			//Set the item identifier variables for future use.
			ItemInfoResponseMessageType rmResponseMessage = response.ResponseMessages.Items[0] as ItemInfoResponseMessageType;
			return GetMessageID(rmResponseMessage);
		}

		private ItemIdType CreateAttachments(ItemIdType msgID)
		{
			// Call the CreateAttachment operation to create attachments.
			var request = this.CreateAttachmentsRequest(msgID);
			var response = esb.CreateAttachment(request);
			ThrowOnError("CreateAttachments", response.ResponseMessages.Items[0]);

			AttachmentInfoResponseMessageType amAttachmentResponseMessage = response.ResponseMessages.Items[0] as AttachmentInfoResponseMessageType;
			// Returns the item id with its post-attachment change key, which the send request
			// needs.
			return GetMessageID(amAttachmentResponseMessage);
		}

		protected override void SendOnly(CreateItemType request)
		{
			// One call creates and sends at once; only the first response message is checked.
			var response = esb.CreateItem(request);
			ThrowOnError("CreateMessage", response.ResponseMessages.Items[0]);
		}

		protected override void SendAndSave(CreateItemType request)
		{
			// Order matters: create the item, attach, then send; each step throws on failure,
			// which stops the later ones.
			ItemIdType newItemID = CreateEWSMessage(request);

			newItemID = CreateAttachments(newItemID);

			var siSendItem = CreateSendRequest(newItemID);

			// Call the SendItem operation to send the message and save a copy in the Sent Items folder.
			SendItemResponseType sendItemResponse = esb.SendItem(siSendItem);

			// Get the response message and check the success of the operation.
			ResponseMessageType rmResponseMessage = sendItemResponse.ResponseMessages.Items[0];

			ThrowOnError("SendWithAttachments", rmResponseMessage);
		}
    }


}
