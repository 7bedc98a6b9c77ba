/*
 * Sends mail through Simple MAPI. Send logs on unless the connection is MAPIUINoLogin, copies
 * originator, recipients and attachments into CoTaskMem blocks referenced from a MapiMessage, and
 * passes it to MAPISendMail, whose result goes to CheckError. A finally block then destroys the
 * marshaled structures, frees the blocks and logs off, so cleanup runs even when sending throws.
 * The public overloads send with flags 0, while DWMAPIUIMailSender passes its own flags through
 * the protected overload.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;

namespace RalviVik.Common.Mail
{
    public class DWMAPIMailSender : IDWMailSender
    {
        private DWMAPIMailConnection connection;

        public DWMAPIMailSender(DWMAPIMailConnection connection)
        {
            this.connection = connection;
        }

        private IntPtr Logon()
        {
            var session = IntPtr.Zero;

            // No-login connections use a zero session handle and skip both logon and logoff.
            if (connection.Type == ConnectionType.MAPIUINoLogin)
            {
                return session;
            }

            int result = SimpleMAPIWrapper.MAPILogon(connection.Hwnd, connection.Profile, connection.Password, connection.Flags, 0, ref session);

            // When the first attempt returns 3, flag bit 1 is set and a profile was given, logon
            // is retried once with no profile and no password; only the final result is checked.
            if (result == 3 && (connection.Flags 
                & 1) != 0 && !string.IsNullOrEmpty(connection.Profile))
            {
                result = SimpleMAPIWrapper.MAPILogon(connection.Hwnd, null, null, connection.Flags, 0, ref session);
            }

            SimpleMAPIWrapper.CheckError(result);
            return session;
        }

        private void Logoff(IntPtr session)
        {
            // A zero handle means no session was opened.
            if (session != IntPtr.Zero)
            {
                SimpleMAPIWrapper.MAPILogoff(session, connection.Hwnd, 0, 0);
                session = IntPtr.Zero;
            }
        }

        private void AllocAttachs(SimpleMAPIWrapper.MapiMessage mail, DWMailMessage msg)
        {
            // Zero attachments, or more than 100, leave files unset, so nothing is attached.
            if (msg.Attachments.Count <= 0 || msg.Attachments.Count > 100)
            {
                return;
            }

            Type attachType = typeof(SimpleMAPIWrapper.MapiFileDesc);
            int attachSize = Marshal.SizeOf(attachType);

            IntPtr attachsPtr = Marshal.AllocCoTaskMem(msg.Attachments.Count * attachSize);

            SimpleMAPIWrapper.MapiFileDesc attach = new SimpleMAPIWrapper.MapiFileDesc();
            // One structure is reused for every file, and position stays -1 for each.
            attach.position = -1;

            // The pointer is kept as a 64-bit value so it works in 32-bit and 64-bit processes.
            long attaInt = attachsPtr.ToInt64();
            foreach (DWMailAttachment a in msg.Attachments)
            {
                if (String.IsNullOrEmpty(a.Name))
                {
                    // Without a name, only the file name part of the path is used, e.g. a path
                    // ending in \out\report.pdf gives report.pdf.
                    attach.name = Path.GetFileName(a.FilePath);
                }
                else 
                {
                    attach.name = a.Name;
                }
                attach.path = a.FilePath;

                // Each entry is written at index times size; three files of size s land at offsets
                // 0, s and 2s.
                Marshal.StructureToPtr(attach, (IntPtr)attaInt, false);
                attaInt += attachSize;

            }

            mail.files = attachsPtr;
            mail.fileCount = msg.Attachments.Count;
        }

        private void AllocRecips(SimpleMAPIWrapper.MapiMessage mail, DWMailMessage msg)
        {
            // All three lists share one contiguous block, To first, then CC, then Bcc.
            int countRecips = msg.To.Count + msg.CC.Count + msg.Bcc.Count;

            if (countRecips == 0)
            {
                return;
            }

            Type recipType = typeof(SimpleMAPIWrapper.MapiRecipDesc);
            int recipSize = Marshal.SizeOf(recipType);
            IntPtr recipsPtr = Marshal.AllocCoTaskMem(countRecips * recipSize);
            long recipsInt = recipsPtr.ToInt64();

            // Each call returns the pointer just past its last entry; with 2 To and 1 CC, CC
            // starts at 2 times recipSize and Bcc writes nothing.
            recipsInt = EnumAdresses(msg.To, RecipClass.MAPI_TO, recipSize, recipsInt);
            recipsInt = EnumAdresses(msg.CC, RecipClass.MAPI_CC, recipSize, recipsInt);
            recipsInt = EnumAdresses(msg.Bcc, RecipClass.MAPI_BCC, recipSize, recipsInt);

            mail.recipCount = countRecips;
            mail.recips = recipsPtr;
        }

        private long EnumAdresses(System.Collections.Generic.List<DWMailAddress> addresses, RecipClass recipClass, int rsize, long runptr)
        {
            SimpleMAPIWrapper.MapiRecipDesc recipDesc;
            foreach (DWMailAddress a in addresses)
            {
                recipDesc = GetRecipDesc(a, recipClass);
                
                Marshal.StructureToPtr(recipDesc, (IntPtr)runptr, false);
                runptr += rsize;
            }
            return runptr;
        }

        private SimpleMAPIWrapper.MapiRecipDesc GetRecipDesc(DWMailAddress adr, RecipClass recipClass)
        {
            SimpleMAPIWrapper.MapiRecipDesc desc = new SimpleMAPIWrapper.MapiRecipDesc();
            desc.recipClass = (int)recipClass;

            // Address must not be null. Without a colon only name is set; with one, address keeps
            // the whole string and name defaults to the text after the first colon, so prefix:rest
            // gives rest unless DisplayName is set.
            if (adr.Address.IndexOf(':') == -1)
            {
                desc.name = adr.Address;
            }
            else {
                desc.address = adr.Address;
                if (string.IsNullOrEmpty(adr.DisplayName))
                {
                    desc.name = adr.Address.Substring(adr.Address.IndexOf(':') + 1);
                }
                else
                {
                    desc.name = adr.DisplayName;
                }
            }
            return desc;
        }

        private void AllocOrigin(SimpleMAPIWrapper.MapiMessage mail, DWMailMessage msg)
        {
            IntPtr originPtr = IntPtr.Zero;

            // A null From leaves originator zero; a non-null From with a null Address throws in
            // GetRecipDesc.
            if (msg.From != null)
            {
                SimpleMAPIWrapper.MapiRecipDesc originDesc = GetRecipDesc(msg.From, RecipClass.MAPI_ORIG);

                Type recipType = typeof(SimpleMAPIWrapper.MapiRecipDesc);
                int recipSize = Marshal.SizeOf(recipType);
                originPtr = Marshal.AllocCoTaskMem(recipSize);

                Marshal.StructureToPtr(originDesc, originPtr, false);
            }

            mail.originator = originPtr;
        }

        private void Dealloc(SimpleMAPIWrapper.MapiMessage mail)
        {
            Type recipType = typeof(SimpleMAPIWrapper.MapiRecipDesc);
            int recipSize = Marshal.SizeOf(recipType);
            // DestroyStructure frees the strings that StructureToPtr allocated inside each entry
            // before the block itself is freed; the loops rely on recipCount and fileCount
            // matching what was written.
            if (mail.originator != IntPtr.Zero)
            {
                Marshal.DestroyStructure(mail.originator, recipType);
                Marshal.FreeCoTaskMem(mail.originator);
            }
            if (mail.recips != IntPtr.Zero)
            {
                long recipsPtrInt = mail.recips.ToInt64();
                for (int i = 0; i < mail.recipCount; i++)
                {
                    Marshal.DestroyStructure((IntPtr)recipsPtrInt, recipType);
                    recipsPtrInt += recipSize;
                }
                Marshal.FreeCoTaskMem(mail.recips);
            }
            if (mail.files != IntPtr.Zero)
            {
                Type fileDescType = typeof(SimpleMAPIWrapper.MapiFileDesc);
                int fileDescSize = Marshal.SizeOf(fileDescType);
                long fileDescPtrInt = mail.files.ToInt64();
                for (int i = 0; i < mail.fileCount; i++)
                {
                    Marshal.DestroyStructure((IntPtr)fileDescPtrInt, fileDescType);
                    fileDescPtrInt += fileDescSize;
                }
                Marshal.FreeCoTaskMem(mail.files);
            }
        }

        protected void Send(string from, string to, string subject, string body, int sendFlags)
        {
            Send(new DWMailMessage(from, to, subject, body), sendFlags);
        }

        protected void Send(DWMailMessage msg, int sendFlags)
        {
            // Logon runs outside the try, so a failed logon leaves nothing to free or log off.
            IntPtr session = Logon();

            SimpleMAPIWrapper.MapiMessage mail = new SimpleMAPIWrapper.MapiMessage();
            try
            {
                mail.subject = msg.Subject;
                mail.noteText = msg.Body;

                AllocOrigin(mail, msg);
                AllocRecips(mail, msg);
                AllocAttachs(mail, msg);
                SimpleMAPIWrapper.CheckError(SimpleMAPIWrapper.MAPISendMail(session, connection.Hwnd, mail, sendFlags, 0));
            }
            finally
            {
                // Runs even when MAPISendMail or an allocation step throws, and frees whichever
                // pointers on mail are already non-zero.
                Dealloc(mail);
                Logoff(session);
            }
        }

        public virtual void Send(DWMailMessage msg)
        {
            // Sends with flags 0; DWMAPIUIMailSender overrides this to pass its own value.
            this.Send(msg, 0);
        }

        public virtual void Send(string from, string to, string subject, string body)
        {
            this.Send(new DWMailMessage(from, to, subject, body));
        }


        public void SendAsync(DWMailMessage msg)
        {
        }
    }
}
