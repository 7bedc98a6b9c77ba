/*
 * Supplies a WCF message body of raw bytes, taken either from an in-memory segment or from a
 * stream, and writes them base64-encoded inside a single Binary element. The byte constructors
 * mark the body as buffered and the stream constructor marks it as unbuffered. IsStreamed picks
 * which branch OnWriteBodyContents takes.
 */
using System;
using System.Linq;
using System.ServiceModel.Channels;
using System.IO;

namespace RalviVik.Wcf
{
    class RawBodyWriter : BodyWriter
    {
        ArraySegment<byte> buffer;
        Stream stream;

        public RawBodyWriter(ArraySegment<byte> buffer)
            : base(true)
        {
            this.buffer = buffer;
        }

        public RawBodyWriter(byte[] buffer, int offset, int count)
            : base(true)
        {
            this.buffer = new ArraySegment<byte>(buffer, offset, count);
        }

        public RawBodyWriter(byte[] buffer)
            : this(buffer, 0, buffer.Length)
        {
        }

        /// <summary>
        /// Passing false tells BodyWriter the body is not buffered, since the stream can be read
        /// through only once.
        /// </summary>
        public RawBodyWriter(Stream stream)
            : base(false)
        {
            this.stream = stream;
        }

        bool IsStreamed
        {
            get
            {
                return (this.stream != null);
            }
        }

        protected override void OnWriteBodyContents(System.Xml.XmlDictionaryWriter writer)
        {
            writer.WriteStartElement("Binary");
            if (IsStreamed)
            {
                // Streamed (for example, file transfer)
                byte[] buffer = new byte[1000];
                int count;
                // Reads up to 1000 bytes per pass until Read returns 0, and each chunk goes out as
                // its own base64 run within the same element.
                do
                {
                    count = this.stream.Read(buffer, 0, buffer.Length);
                    if (count > 0)
                    {
                        writer.WriteBase64(buffer, 0, count);
                    }
                } while (count > 0);
            }
            else
            {
                // Buffered (for small messages)
                writer.WriteBase64(buffer.Array, buffer.Offset, buffer.Count);
            }
            writer.WriteEndElement();
        }
    }
}
