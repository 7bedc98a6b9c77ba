// Stand-in for Microsoft.Http's HttpMethod, HttpContent, HttpRequestMessage and HttpResponseMessage of the WCF REST Starter Kit.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using Microsoft.Http.Headers;

namespace Microsoft.Http
{
    public enum HttpMethod
    {
        GET,
        POST,
        PUT,
        DELETE,
        HEAD,
        OPTIONS
    }

    /// <summary>A body held in memory, or a caller's stream sent as it is.</summary>
    public class HttpContent
    {
        private byte[] buffer;
        private Stream stream;

        public string ContentType { get; private set; }
        public long? ContentLength { get; private set; }

        public static HttpContent Create(Stream stream, string contentType, long? length)
        {
            return new HttpContent { stream = stream, ContentType = contentType, ContentLength = length };
        }

        public static HttpContent Create(byte[] bytes, string contentType)
        {
            return new HttpContent { buffer = bytes, ContentType = contentType, ContentLength = bytes.Length };
        }

        public void WriteTo(Stream target)
        {
            if (stream != null)
                stream.CopyTo(target);
            else if (buffer != null)
                target.Write(buffer, 0, buffer.Length);
        }

        public byte[] ReadAsByteArray()
        {
            if (buffer == null)
            {
                var copy = new MemoryStream();
                WriteTo(copy);
                buffer = copy.ToArray();
                stream = null;
            }
            return buffer;
        }

        public Stream ReadAsStream()
        {
            return new MemoryStream(ReadAsByteArray(), false);
        }

        public string ReadAsString()
        {
            return new StreamReader(ReadAsStream(), Encoding.UTF8, true).ReadToEnd();
        }

        public XElement ReadAsXElement()
        {
            return XElement.Load(ReadAsStream());
        }

        public T ReadAsXmlSerializable<T>(XmlSerializer serializer)
        {
            return (T)serializer.Deserialize(ReadAsStream());
        }

        public T ReadAsXmlSerializable<T>()
        {
            return ReadAsXmlSerializable<T>(new XmlSerializer(typeof(T)));
        }
    }

    public static class XmlSerializerContent
    {
        public static HttpContent CreateXmlSerializable<T>(this T instance, XmlSerializer serializer, Encoding encoding, string contentType)
        {
            var body = new MemoryStream();
            using (var writer = new StreamWriter(body, encoding))
                serializer.Serialize(writer, instance);
            return HttpContent.Create(body.ToArray(), contentType);
        }
    }

    public class HttpRequestMessage
    {
        public HttpRequestMessage(string method, Uri uri, RequestHeaders headers, HttpContent content)
        {
            Method = method;
            Uri = uri;
            Headers = headers ?? new RequestHeaders();
            Content = content;
        }

        public string Method { get; set; }
        public Uri Uri { get; set; }
        public RequestHeaders Headers { get; private set; }
        public HttpContent Content { get; set; }
    }

    public class HttpResponseMessage : IDisposable
    {
        public HttpStatusCode StatusCode { get; set; }
        public string StatusDescription { get; set; }
        public WebHeaderCollection Headers { get; set; }
        public HttpContent Content { get; set; }
        public HttpRequestMessage Request { get; set; }

        /// <summary>Throws for any status outside 2xx.</summary>
        public HttpResponseMessage EnsureStatusIsSuccessful()
        {
            if ((int)StatusCode < 200 || (int)StatusCode > 299)
                throw new ArgumentOutOfRangeException("StatusCode", StatusCode, string.Format("{0} {1} returned {2} {3}", Request.Method, Request.Uri, (int)StatusCode, StatusDescription));
            return this;
        }

        public void Dispose()
        {
        }
    }
}
