/*
 * Turns a DWMailMessage into one DXL document element in memory and then saves it in a single
 * step. The string overload and SendAsync both end in that same synchronous call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RalviVik.Common.Mail
{
    /// <summary>
    /// Sends nothing over the network: the message is written as a Lotus Notes memo in DXL to the
    /// connection's DxlFile, attachments embedded, for the Notes client to import.
    /// </summary>
    public class DWLotusNotesMailSender : IDWMailSender
    {
        /// <summary>
        /// Every element is created in this namespace, so the written memo has one default
        /// namespace throughout.
        /// </summary>
        private static readonly XNamespace dxl = "http://www.lotus.com/dxl";
        private DWLotusNotesConnection connection;

        public DWLotusNotesMailSender(DWLotusNotesConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Wraps the addresses in one named item that holds a textlist with one text per address;
        /// an empty sequence still yields the item, with an empty textlist.
        /// </summary>
        private static XElement TextList(string name, IEnumerable<DWMailAddress> addresses)
        {
            return new XElement(dxl + "item", new XAttribute("name", name),
                new XElement(dxl + "textlist", addresses.Select(a => new XElement(dxl + "text", a.Address))));
        }

        public void Send(DWMailMessage msg)
        {
            // A null From gives null content, which LINQ to XML skips, so no From item is written.
            // Each attachment becomes a $FILE item named by its Name, or by the file name of its
            // path when Name is empty. The whole file is read into memory and Base64-encoded.
            var document = new XElement(dxl + "document", new XAttribute("form", "Memo"),
                TextList("SendTo", msg.To),
                TextList("CopyTo", msg.CC),
                TextList("BlindCopyTo", msg.Bcc),
                msg.From == null ? null : TextList("From", new[] { msg.From }),
                new XElement(dxl + "item", new XAttribute("name", "Subject"), new XElement(dxl + "text", msg.Subject)),
                new XElement(dxl + "item", new XAttribute("name", "Body"), new XElement(dxl + "richtext", new XElement(dxl + "par", msg.Body))),
                msg.Attachments.Select(a => new XElement(dxl + "item", new XAttribute("name", "$FILE"),
                    new XElement(dxl + "object", new XElement(dxl + "file", new XAttribute("name", string.IsNullOrEmpty(a.Name) ? Path.GetFileName(a.FilePath) : a.Name),
                        new XElement(dxl + "filedata", Convert.ToBase64String(File.ReadAllBytes(a.FilePath))))))));
            new XDocument(document).Save(connection.DxlFile);
        }

        public void Send(string from, string to, string subject, string body)
        {
            Send(new DWMailMessage(from, to, subject, body));
        }

        /// <summary>
        /// Runs synchronously, so the caller is blocked until the file is written.
        /// </summary>
        public void SendAsync(DWMailMessage msg)
        {
            Send(msg);
        }
    }
}
