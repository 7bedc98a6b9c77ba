/*
 * Holds one outgoing message: sender, To, CC and Bcc lists, subject, body and attachments, which
 * the SMTP, EWS and MAPI senders read. The lists start empty and are exposed directly, so callers
 * add to them in place.
 */
using System;
using System.Collections.Generic;

namespace RalviVik.Common.Mail
{
    public class DWMailMessage
    {
        private List<DWMailAddress> to = new List<DWMailAddress>();
        private DWMailAddress from;
        private string subject;
        private string body;

        private List<DWMailAddress> bcc = new List<DWMailAddress>();
        private List<DWMailAddress> cc = new List<DWMailAddress>();
        private List<DWMailAttachment> attachments = new List<DWMailAttachment>();

        public DWMailMessage(DWMailAddress to)
        {
            // An address that is null or has a null or empty Address is dropped, so a null or
            // empty to string leaves the To list empty.
            if (to != null && !String.IsNullOrEmpty(to.Address))
                this.To.Add(to);
        }

        public DWMailMessage(string to)
            : this(new DWMailAddress(to))
        {
        }

        public DWMailMessage(DWMailAddress from, DWMailAddress to)
            : this(to)
        {
            this.From = from;
        }

        /// <summary>
        /// Unlike the four-argument constructor, this one always creates a From object, even when
        /// from is null or empty, with that value as its Address.
        /// </summary>
        public DWMailMessage(string from, string to)
            : this(new DWMailAddress(from), new DWMailAddress(to))
        {
        }

        public DWMailMessage(string to, string subject, string body): this(null, to, subject, body)
        {
        }

        /// <summary>
        /// An empty from gives a null From; an empty to is dropped by the chained constructor.
        /// Example: ("", "x", "Hi", "Text") yields no From and one To entry.
        /// </summary>
        public DWMailMessage(string from, string to, string subject, string body):
            this(String.IsNullOrEmpty(from) ? null: new DWMailAddress(from),
            String.IsNullOrEmpty(to) ? null : new DWMailAddress(to))
        {
            this.Subject = subject;
            this.Body = body;
        }

        public List<DWMailAttachment> Attachments
        {
            get { return attachments; }
        }

        /// <summary>
        /// Calls factory once per string, in order, and adds each result; a null sequence throws,
        /// and unlike the constructors nothing is filtered.
        /// </summary>
        private void AddElement<T>(IEnumerable<string> elements, IList<T> col, ItemFactory<T> factory)
        {
            foreach (string current in elements)
            {
                col.Add(factory(current));
            }
        }

        public void AddAttachments(IEnumerable<string> files)
        {
            AddElement(files, Attachments, delegate(string file)
            {
                return new DWMailAttachment(file);
            });
        }

        public void AddTo(IEnumerable<string> recievers)
        {
            // Strings are wrapped as they are, so empty or duplicate receivers are added too.
            AddElement(recievers, To, delegate(string reciever) 
            {
                return new DWMailAddress(reciever);
            });
        }

        public void AddBcc(IEnumerable<string> recievers)
        {
            AddElement(recievers, Bcc, delegate(string reciever)
            {
                return new DWMailAddress(reciever);
            });
        }

        public void AddCC(IEnumerable<string> recievers)
        {
            AddElement(recievers, CC, delegate(string reciever)
            {
                return new DWMailAddress(reciever);
            });
        }

        public SendType SendType { get; set; }

        public string Body
        {
            get { return body; }
            set { body = value; }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        public List<DWMailAddress> Bcc
        {
            get 
            {
                return bcc;
            }
        }

        public List<DWMailAddress> CC
        {
            get 
            {
                return cc;
            }
        }

        public List<DWMailAddress> To
        {
            get 
            {
                return to;
            }
        }
        
        public DWMailAddress From
        {
            get { return from; }
            set { from = value; }
        }
    }
}
