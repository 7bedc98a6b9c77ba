// Stand-in for Microsoft.Http.HttpClient of the WCF REST Starter Kit (with the SendAsyncFast and transport-stage hooks the callers use):
// every request is made with the framework's HttpWebRequest.
using System;
using System.IO;
using System.Net;
using Microsoft.Http.Headers;

namespace Microsoft.Http
{
    /// <summary>Lets a caller choose how the HttpWebRequest of a message is made; the flag says whether the browser stack was chosen.</summary>
    public interface IWebRequestFactory
    {
        Tuple<HttpWebRequest, bool> Create(HttpRequestMessage request);
    }

    public static class HttpWebRequestTransportStage
    {
        public static IWebRequestFactory WebRequestFactory { get; set; }
    }

    public class HttpWebRequestTransportSettings
    {
        public CookieContainer Cookies { get; set; }
    }

    public class HttpClient : IDisposable
    {
        public HttpClient()
        {
            TransportSettings = new HttpWebRequestTransportSettings();
        }

        public HttpClient(Uri baseAddress) : this()
        {
            BaseAddress = baseAddress;
        }

        public HttpClient(string baseAddress) : this(new Uri(baseAddress, UriKind.Absolute))
        {
        }

        public Uri BaseAddress { get; set; }
        public HttpWebRequestTransportSettings TransportSettings { get; private set; }

        public HttpResponseMessage Send(HttpMethod method, Uri uri, RequestHeaders headers, HttpContent content)
        {
            return Send(new HttpRequestMessage(method.ToString(), Resolve(uri), headers, content));
        }

        public HttpResponseMessage Send(HttpMethod method, string uri, RequestHeaders headers, HttpContent content)
        {
            return Send(method, new Uri(uri, UriKind.RelativeOrAbsolute), headers, content);
        }

        public HttpResponseMessage Send(HttpRequestMessage request)
        {
            var webRequest = Prepare(request);
            try
            {
                return ToResponse(request, (HttpWebResponse)webRequest.GetResponse());
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                return ToResponse(request, (HttpWebResponse)e.Response);
            }
        }

        /// <summary>Sends without holding a thread while the reply is awaited; the callback gets null when no reply came.</summary>
        public void SendAsyncFast(HttpRequestMessage request, Action<HttpResponseMessage> callback, object state)
        {
            var webRequest = Prepare(request);
            webRequest.BeginGetResponse(ar =>
            {
                HttpResponseMessage response = null;
                try
                {
                    response = ToResponse(request, (HttpWebResponse)webRequest.EndGetResponse(ar));
                }
                catch (WebException e) when (e.Response is HttpWebResponse)
                {
                    response = ToResponse(request, (HttpWebResponse)e.Response);
                }
                catch (WebException)
                {
                }
                callback(response);
            }, state);
        }

        /// <summary>GETs the base address.</summary>
        public void GetAsync(Action<HttpResponseMessage> callback)
        {
            SendAsyncFast(new HttpRequestMessage("GET", BaseAddress, null, null), callback, null);
        }

        private Uri Resolve(Uri uri)
        {
            if (uri == null)
                return BaseAddress;
            return uri.IsAbsoluteUri || BaseAddress == null ? uri : new Uri(BaseAddress, uri);
        }

        private HttpWebRequest Prepare(HttpRequestMessage request)
        {
            request.Uri = Resolve(request.Uri);
            var factory = HttpWebRequestTransportStage.WebRequestFactory;
            var webRequest = factory != null ? factory.Create(request).Item1 : (HttpWebRequest)WebRequest.Create(request.Uri);
            webRequest.Method = request.Method;
            if (TransportSettings.Cookies != null)
                webRequest.CookieContainer = TransportSettings.Cookies;
            if (request.Headers.Accept != null)
                webRequest.Accept = request.Headers.Accept.Value;
            if (request.Content != null)
            {
                webRequest.ContentType = request.Content.ContentType;
                var body = request.Content.ReadAsByteArray();
                webRequest.ContentLength = body.Length;
                using (var stream = webRequest.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            else if (request.Method != "GET" && request.Method != "HEAD")
            {
                webRequest.ContentLength = 0;
            }
            return webRequest;
        }

        private static HttpResponseMessage ToResponse(HttpRequestMessage request, HttpWebResponse webResponse)
        {
            using (webResponse)
            using (var body = webResponse.GetResponseStream())
            {
                var buffer = new MemoryStream();
                body.CopyTo(buffer);
                return new HttpResponseMessage
                {
                    Request = request,
                    StatusCode = webResponse.StatusCode,
                    StatusDescription = webResponse.StatusDescription,
                    Headers = webResponse.Headers,
                    Content = HttpContent.Create(buffer.ToArray(), webResponse.ContentType)
                };
            }
        }

        public void Dispose()
        {
        }
    }
}
