using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;
using Microsoft.Http;
using Microsoft.Http.Headers;

namespace RalviVik.Services.Http.Client
{
    public static class HttpMethodInvoker
    {
    #region asynchronous invokation

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    private static HttpMethodInvocationAsyncResult<TResponse> BeginSendImpl<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        HttpContent requestBody,
        string requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback,
        object asyncState)
    {
        // Written by the worker thread and read by the callback; stays null when the request or
        // deserialization throws.
        DeserializedHttpResponse<TResponse> asynchronousResult = null;
        // Returned to the caller at once, before any request is made; callers wait on it through
        // EndHttpRequest.
        var result = new HttpMethodInvocationAsyncResult<TResponse>(asyncState);

        // Runs the whole synchronous send on a pool thread, so the calling thread, often the UI
        // thread, is never blocked by the network call.
        WaitCallback waitCallback = (s) =>
        {
            Exception exception = null;
            try
            {
                // Any exception here, including a non-success status raised inside SendImpl, is
                // caught and handed to the callback instead of escaping the pool thread.
                asynchronousResult = SendImpl<TResponse>(
                    relations,
                    httpClient,
                    baseUri,
                    relationName,
                    httpMethod,
                    offeredType,
                    requestBody,
                    requestedType,
                    additionalHeaders);

            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                // Response must be set before the signal so a thread released from EndHttpRequest
                // always sees the final value. After a failure it is null, and EndHttpRequest then
                // returns null with no exception.
                result.Response = asynchronousResult;
                // Signalled in finally so waiters are released on both success and failure;
                // without it EndHttpRequest would block forever after an exception.
                result.SignalFinished();
            }

            // The callback runs after the wait handle is set, so a caller of EndHttpRequest may
            // continue before the callback has finished. An exception thrown by the callback is
            // not caught here.
            if (callback != null)
            {
                // s is the asyncState passed to QueueUserWorkItem, so the callback gets back the
                // caller's own state object.
                callback(
                    AsyncHttpInvocationCompletedArgs.Create(
                        asynchronousResult,
                        exception,
                        s));
            }

        };

        // Passing asyncState through the work item keeps it tied to this call even if the
        // surrounding variables are reused.
        ThreadPool.QueueUserWorkItem(waitCallback, asyncState);


        return result;
    }


    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    private static void SendAsyncImpl<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        HttpContent requestBody,
        string requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback,
        object asyncState)
    {
        // With no requested type the Accept header is left unset and the server picks the format.
        var responseType = requestedType == null ? null : new StringWithOptionalQuality(requestedType);

        var basicHeaders = additionalHeaders ?? new RequestHeaders
                                   {
                                       Accept = responseType,
                                   };
        if (responseType != null)
        {
            basicHeaders.Accept = responseType;
        }
        // Null when the relation is missing from the links; the Uri constructors below then
        // receive a null relative part.
        var relationUri = relations.GetRelationUri(relationName);

        HttpRequestMessage requestMessage;

        //check if a base uri was given
        if (baseUri != null)
        {
            var uri = httpClient.BaseAddress;
            // Only the string form of baseUri is used, so an absolute baseUri replaces the
            // client's BaseAddress entirely.
            uri = new Uri(uri, baseUri.ToString());
            uri = new Uri(uri, relationUri);
            requestMessage = new HttpRequestMessage(httpMethod.ToString(),
                                                    uri,
                                                    basicHeaders,
                                                    requestBody);
        }
        else
        {
            // Without a baseUri the href is resolved directly against the client's BaseAddress.
            requestMessage = new HttpRequestMessage(httpMethod.ToString(),
                                                    new Uri(httpClient.BaseAddress, relationUri),
                                                    basicHeaders,
                                                    requestBody);
        }

        // Unlike BeginSendImpl, this uses the client's own asynchronous send, so no pool thread is
        // held while waiting for the network.
        httpClient.SendAsyncFast(
            requestMessage,
            (response) =>
                {
                    // Local to each completion, so concurrent requests never share a result slot.
                    DeserializedHttpResponse<TResponse> asynchronousResult = null;
                    Exception exception = null;
                    try
                    {
                        // No status check on this path, so the body of any response, including an
                        // error, is passed to the deserializer.
                        asynchronousResult = response.CreateDeserializedResponse<TResponse>();
                    }
                    catch (Exception e)
                    {
                        // A deserialization failure is reported through the callback, never thrown
                        // to the caller of SendAsyncImpl.
                        exception = e;
                    }
                    var args = AsyncHttpInvocationCompletedArgs.Create(
                        asynchronousResult,
                        exception,
                        asyncState);
                    // The callback always runs, whether the result or the exception is set.
                    callback(args);
                },
            asyncState);


    }

    /// <summary>
    ///     Waits for pending asynchronous invocation to complete.
    /// </summary>
    /// <returns> The deserialized response of the corresponding Begin method. </returns>
    /// <param name="asyncResult">
    ///     An System.IAsyncResult that represents an asynchronous call pending completion.
    /// </param>
    public static DeserializedHttpResponse<TResponse> EndHttpRequest<TResponse>(IAsyncResult asyncResult)
    {
        // Only accepts results created by BeginSendImpl with the same TResponse; any other
        // IAsyncResult causes an InvalidCastException.
        var methodInvocationAsyncResult = (HttpMethodInvocationAsyncResult<TResponse>)asyncResult;

        // Blocks until the worker signals, so calling it on the UI thread freezes the UI for the
        // whole request.
        methodInvocationAsyncResult.AsyncWaitHandle.WaitOne();
        // Null when the request failed; the exception itself only reaches the callback, and Begin
        // overloads pass no callback.
        return methodInvocationAsyncResult.Response;
    }
#endregion

    #region extension methods


    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    private static DeserializedHttpResponse<TResponse> SendImpl<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        HttpContent requestBody,
        string requestedType,
        RequestHeaders additionalHeaders)
    {
        // Throws for a non-success status before any deserialization is attempted.
        var responseMsg = relations.SendImpl(httpClient, baseUri, relationName, httpMethod, offeredType, requestBody, requestedType, additionalHeaders);

        return responseMsg.CreateDeserializedResponse<TResponse>();
    }

    /// <summary>
    /// Matched on the exact type only: a subclass of Stream or a base type such as object is not
    /// found and falls through to XmlSerializer.
    /// </summary>
    private static Dictionary<Type, Func<HttpContent, object>> type2Deserializer = new Dictionary
        <Type, Func<HttpContent, object>>

    {
        {typeof (String), (content) => content.ReadAsString()},
        {typeof (Stream), (content) => content.ReadAsStream()},
        {typeof (XElement), (content) => content.ReadAsXElement()}
    };

    /// <summary>
    /// One serializer per type, kept for the life of the process and never removed. Building an
    /// XmlSerializer is costly, so each type is built only once.
    /// </summary>
    private static Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();
    /// <summary>
    /// Guards the dictionary, which is not thread-safe, against concurrent pool-thread and callback
    /// use.
    /// </summary>
    private static object serializerLock = new object();
    private static XmlSerializer GetSerializer<T>()
    {
        var type = typeof(T);
        XmlSerializer xmlSerializer;
        // Build and add happen under the same lock, so two threads can never add the same type
        // twice, which would throw.
        lock (serializerLock)
        {
            if (!serializers.TryGetValue(type, out xmlSerializer))
            {
                xmlSerializer = new XmlSerializer(type);
                serializers.Add(type, xmlSerializer);
            }
        }
        return xmlSerializer;
    }
    /// <summary>
    ///     Deserializes the content of the response using the registered deserializer for the type, or an XmlSerializer otherwise.
    /// </summary>
    /// <typeparam name="TResponse"> Type corresponding to the response content. </typeparam>
    /// <param name="response"> HTTP response to deserialize. </param>
    public static DeserializedHttpResponse<TResponse> CreateDeserializedResponse<TResponse>(
        this HttpResponseMessage response)
    {
        TResponse responseBody;
        Func<HttpContent, object> deserializeFunc;
        // String, Stream and XElement are read as is, because XmlSerializer cannot handle a raw
        // stream, and a string or element needs no mapping.
        if (type2Deserializer.TryGetValue(typeof (TResponse), out deserializeFunc))
        {
            // The cast is safe because the dictionary key equals typeof(TResponse).
            responseBody = (TResponse)deserializeFunc(response.Content);
        }
        else
        {
            // apart from the special cases above, we try to deserialize with XmlSerializer
            var serializer = GetSerializer<TResponse>();
            // Throws when the body is not XML matching TResponse, for example an empty body or an
            // error page.
            responseBody = response.Content.ReadAsXmlSerializable<TResponse>(serializer);
            
        }
        // Keeps the raw message next to the body so callers can still read the status and headers.
        return new DeserializedHttpResponse<TResponse>(response, responseBody);
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    private static HttpResponseMessage SendImpl(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        HttpContent requestBody,
        string requestedType,
        RequestHeaders additionalHeaders)
    {
        // Builds the Accept header the same way as the asynchronous path.
        var responseType = requestedType == null ? null : new StringWithOptionalQuality(requestedType);

        var basicHeaders = additionalHeaders ?? new RequestHeaders
        {
            Accept = responseType,
        };
        if (responseType != null)
        {
            basicHeaders.Accept = responseType;
        }

        HttpResponseMessage responseMessage;

        var relationUri = relations.GetRelationUri(relationName);

        //check if a base uri was given
        if (baseUri != null)
        {
            var uri = httpClient.BaseAddress;
            uri = new Uri(uri, baseUri.ToString());
            uri = new Uri(uri, relationUri);
            responseMessage = httpClient.Send(httpMethod,
                                              uri,
                                              basicHeaders,
                                              requestBody);
        }
        else
        {
            // Here the href is passed unchanged, not combined with BaseAddress as in the
            // asynchronous path; a relative href is left for HttpClient to resolve.
            responseMessage = httpClient.Send(httpMethod,
                                              relationUri,
                                              basicHeaders,
                                              requestBody);
        }

        // Turns any non-success status into an exception, so callers only ever get back successful
        // responses.
        responseMessage.EnsureStatusIsSuccessful();
        return responseMessage;
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    /// <returns>
    ///     response of HTTP Invocation - URL Action
    /// </returns>
    public static DeserializedHttpResponse<TResponse> Send<TResponse, TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        string requestedType,
        RequestHeaders additionalHeaders)
    {
        // The body is serialized before the relation is looked up, so a serialization error comes
        // before any lookup or network error.
        var contentheader = CreateContent(offeredType, requestBody);
        return SendImpl<TResponse>(relations, httpClient, baseUri, relationName, httpMethod, offeredType, contentheader, requestedType, additionalHeaders);
    }

    /// <summary>
    /// A null body gives no content, which GET and DELETE rely on. A value-type body is never null,
    /// so it is always serialized.
    /// </summary>
    public static HttpContent CreateContent<TRequestBody>(string offeredType, TRequestBody requestBody)
    {
        if (requestBody == null) return null;
        HttpContent content;
        var stream = requestBody as Stream;
        if (stream!= null)
        {
            // A non-seekable stream has no known length, so null is passed and the length is left
            // open.
            var length = stream.CanSeek ? (long?)stream.Length : null;
            // The stream is used as is, not copied, so it must stay open and positioned until the
            // request has been sent.
            content = HttpContent.Create(stream, offeredType, length);
        }
        else
        {
            var xmlSerializer = GetSerializer<TRequestBody>();
            // Every non-stream body is sent as UTF-8 XML labelled application/xml, whatever
            // offeredType says.
            content = requestBody.CreateXmlSerializable(xmlSerializer, Encoding.UTF8, "application/xml");
        }
        return content;
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    /// <returns>
    ///     response of HTTP Invocation - URL Action
    /// </returns>
    public static DeserializedHttpResponse<TResponse> Send<TResponse, TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        string requestedType)
    {
        return Send<TResponse, TRequestBody>(relations,
                                             httpClient,
                                             baseUri,
                                             relationName,
                                             httpMethod,
                                             offeredType,
                                             requestBody,
                                             requestedType,
                                             null); //additionalHeaders
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    /// <returns>
    ///     response of HTTP Invocation - URL Action
    /// </returns>
    public static DeserializedHttpResponse<TResponse> Send<TResponse, TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        string requestedType,
        RequestHeaders additionalHeaders)
    {
        return Send<TResponse, TRequestBody>(relations,
                                             httpClient,
                                             null, //baseUri
                                             relationName,
                                             httpMethod,
                                             offeredType,
                                             requestBody,
                                             requestedType,
                                             additionalHeaders);
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    /// <returns>
    ///     response of HTTP Invocation - URL Action
    /// </returns>
    public static DeserializedHttpResponse<TResponse> Send<TResponse, TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        string requestedType)
    {
        var contentheader = CreateContent(offeredType, requestBody);
        return SendImpl<TResponse>(relations,
                                   httpClient,
                                   null, // baseUri
                                   relationName,
                                   httpMethod,
                                   offeredType,
                                   contentheader,
                                   requestedType,
                                   null); //additionalHeaders
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    /// <returns>
    ///     response of HTTP Invocation - URL Action (no response body available)
    /// </returns>
    public static HttpResponseMessage Send<TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        RequestHeaders additionalHeaders)
    {
        var contentheader = CreateContent(offeredType, requestBody);
        // A null requested type means no Accept header; the caller gets the raw message and reads
        // its body itself.
        return SendImpl(relations, httpClient, baseUri, relationName, httpMethod, offeredType, contentheader, null, additionalHeaders);
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    /// <returns>
    ///     response of HTTP Invocation - URL Action (no response body available)
    /// </returns>
    public static HttpResponseMessage Send<TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody)
    {
        var contentheader = CreateContent(offeredType, requestBody);
        return SendImpl(relations, httpClient, baseUri, relationName, httpMethod, offeredType, contentheader, null, null);
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    /// <returns>
    ///     response of HTTP Invocation - URL Action (no response body available)
    /// </returns>
    public static HttpResponseMessage Send<TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        RequestHeaders additionalHeaders)
    {
        // Delegates with a null baseUri, so the href is used without a base segment.
        return Send(relations, httpClient, null, relationName, httpMethod, offeredType, requestBody, additionalHeaders);
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    /// <returns>
    ///     response of HTTP Invocation - URL Action (no response body available)
    /// </returns>
    public static HttpResponseMessage Send<TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody)
    {
        return Send(relations, httpClient, null, relationName, httpMethod, offeredType, requestBody, null);
    }


    /// <summary>
    ///     Sends HTTP Invocation asynchronous - URL Action
    /// </summary>
    public static void SendAsync<TResponse, TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        string requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback,
        object asyncState)
    {
        // Serialization errors here are thrown to the caller right away, not sent to the callback.
        var contentheader = CreateContent(offeredType, requestBody);
        SendAsyncImpl(relations, httpClient, baseUri, relationName, httpMethod, offeredType, contentheader, requestedType, additionalHeaders, callback, asyncState);
    }
    /// <summary>
    ///     Sends HTTP Invocation asynchronous - URL Action
    /// </summary>
    public static void SendAsync<TResponse, TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        string requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback)
    {
        var contentheader = CreateContent(offeredType, requestBody);
        SendAsyncImpl(relations,
                  httpClient,
                  baseUri,
                  relationName,
                  httpMethod,
                  offeredType,
                  contentheader,
                  requestedType,
                  additionalHeaders,
                  callback,
                  null); //asyncState
    }

    /// <summary>
    ///     Sends HTTP Invocation asynchronous - URL Action
    /// </summary>
    public static void SendAsync<TResponse, TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        string requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback)
    {
        var contentheader = CreateContent(offeredType, requestBody);
        SendAsyncImpl(relations,
                  httpClient,
                  null,
                  relationName,
                  httpMethod,
                  offeredType,
                  contentheader,
                  requestedType,
                  additionalHeaders,
                  callback,
                  null); //asyncState
    }

    /// <summary>
    ///     Sends HTTP Invocation asynchronous - URL Action
    /// </summary>
    public static void SendAsync<TResponse, TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        string requestedType,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback)
    {
        var contentheader = CreateContent(offeredType, requestBody);
        SendAsyncImpl(relations,
                  httpClient,
                  null,
                  relationName,
                  httpMethod,
                  offeredType,
                  contentheader,
                  requestedType,
                  null, //additionalHeaders
                  callback,
                  null); //asyncState
    }

    /// <summary>
    ///     Sends HTTP Invocation asynchronous - URL Action
    /// </summary>
    public static HttpMethodInvocationAsyncResult<TResponse> BeginSend<TResponse, TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        string requestedType,
        RequestHeaders additionalHeaders,
        object asyncState)
    {
        var contentheader = CreateContent(offeredType, requestBody);
        // No callback is passed, so failures can only be seen as a null Response from
        // EndHttpRequest.
        return relations.BeginSendImpl<TResponse>(
            httpClient,
            baseUri,
            relationName,
            httpMethod,
            offeredType,
            contentheader,
            requestedType,
            additionalHeaders, //additionalHeaders
            null, // callback
            asyncState);
    }

    /// <summary>
    ///     Sends HTTP Invocation asynchronous - URL Action
    /// </summary>
    public static HttpMethodInvocationAsyncResult<TResponse> BeginSend<TResponse, TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        string requestedType,
        RequestHeaders additionalHeaders)
    {
        var contentheader = CreateContent(offeredType, requestBody);
        return relations.BeginSendImpl<TResponse>(
            httpClient,
            baseUri,
            relationName,
            httpMethod,
            offeredType,
            contentheader,
            requestedType,
            additionalHeaders, //additionalHeaders
            null, // callback
            null); //asyncState
    }

    /// <summary>
    ///     Sends HTTP Invocation asynchronous - URL Action
    /// </summary>
    public static HttpMethodInvocationAsyncResult<TResponse> BeginSend<TResponse, TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        string requestedType,
        RequestHeaders additionalHeaders,
        object asyncState)
    {
        var contentheader = CreateContent(offeredType, requestBody);
        return relations.BeginSendImpl<TResponse>(
            httpClient,
            null, //baseUri
            relationName,
            httpMethod,
            offeredType,
            contentheader,
            requestedType,
            additionalHeaders, //additionalHeaders
            null, // callback
            asyncState);
    }

    /// <summary>
    ///     Sends HTTP Invocation asynchronous - URL Action
    /// </summary>
    public static HttpMethodInvocationAsyncResult<TResponse> BeginSend<TResponse, TRequestBody>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        HttpMethod httpMethod,
        string offeredType,
        TRequestBody requestBody,
        string requestedType,
        RequestHeaders additionalHeaders)
    {
        var contentheader = CreateContent(offeredType, requestBody);
        return relations.BeginSendImpl<TResponse>(
            httpClient,
            null, //baseUri
            relationName,
            httpMethod,
            offeredType,
            contentheader,
            requestedType,
            additionalHeaders, //additionalHeaders
            null, // callback
            null); //asyncState
    }



    /// <summary>
    ///  invokes a Get Method on the given service and returns the respone
    /// </summary>
    public static DeserializedHttpResponse<TResponse> Get<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        string relationName,
        string requestedType,
        RequestHeaders additionalHeaders)
    {
        return relations.Get<TResponse>(httpClient, null, relationName, requestedType, additionalHeaders);
    }

    /// <summary>
    ///  invokes a Get Method on the given service and returns the respone
    /// </summary>
    public static DeserializedHttpResponse<TResponse> Get<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        string relationName,
        string requestedType)
    {
        return relations.Get<TResponse>(httpClient, null, relationName, requestedType, null);
    }

    /// <summary>
    ///  invokes a Get Method on the given service and returns the respone
    /// </summary>
    public static DeserializedHttpResponse<TResponse> Get<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        string relationName,
        string requestedType,
        RequestHeaders additionalHeaders)
    {
        // GET carries no body and no offered type.
        return SendImpl<TResponse>(relations, httpClient, baseUri, relationName, HttpMethod.GET, null, null, requestedType, additionalHeaders);
    }

    /// <summary>
    ///  invokes a Get Method on the given service and returns the respone
    /// </summary>
    public static DeserializedHttpResponse<TResponse> Get<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        string relationName,
        string requestedType)
    {
        return relations.Get<TResponse>(httpClient, baseUri, relationName, requestedType, null);
    }

    /// <summary>
    ///  invokes a Get Method asynchronously on the given service and passes the respone to the callback
    /// </summary>
    public static void GetAsync<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        string relationName,
        string requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback,
        object asyncState)
    {
        // Completion and failures are only reported through the callback.
        SendAsyncImpl<TResponse>(relations, httpClient, baseUri, relationName, HttpMethod.GET, null, null, requestedType, additionalHeaders, callback, asyncState);
    }

    /// <summary>
    /// Gets the asynchronous.
    /// </summary>
    /// <typeparam name="TResponse">The type of the response.</typeparam>
    /// <param name="relations">The relations.</param>
    /// <param name="httpClient">The HTTP client.</param>
    /// <param name="baseUri">The base URI.</param>
    /// <param name="relationName">Name of the relation.</param>
    /// <param name="requestedType">Type of the requested.</param>
    /// <param name="additionalHeaders">The additional headers.</param>
    /// <param name="callback">The callback.</param>
    public static void GetAsync<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        string relationName,
        string requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback)
    {

        GetAsync<TResponse>(relations, httpClient, baseUri, relationName, requestedType, additionalHeaders, callback, null);
    }

    public static void GetAsync<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        string relationName,
        string requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback)
    {

        GetAsync<TResponse>(relations, httpClient, null, relationName, requestedType, additionalHeaders, callback, null);
    }

    public static void GetAsync<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        string relationName,
        string requestedType,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback)
    {

        GetAsync<TResponse>(relations, httpClient, null, relationName, requestedType, null, callback, null);
    }

    /// <summary>
    /// Shared by all BeginGet overloads; a GET has no body or offered type.
    /// </summary>
    private static HttpMethodInvocationAsyncResult<TResponse> BeginGetImpl<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        String requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback,
        object asyncState)
    {
        return relations.BeginSendImpl<TResponse>(
            httpClient,
            baseUri,
            relationName,
            HttpMethod.GET,
            null, //offeredType,
            null, //requestBody,
            requestedType,
            additionalHeaders,
            callback,
            asyncState);
    }

    /// <summary>
    /// Without a callback, the caller must use EndHttpRequest to get the result, which is null
    /// after a failure.
    /// </summary>
    public static HttpMethodInvocationAsyncResult<TResponse> BeginGet<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        String requestedType,
        RequestHeaders additionalHeaders,
        object asyncState)
    {
        return relations.BeginGetImpl<TResponse>(
            httpClient,
            null, //baseUri
            relationName,
            requestedType,
            additionalHeaders,
            null, // callback
            asyncState);
    }

    public static HttpMethodInvocationAsyncResult<TResponse> BeginGet<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        String requestedType,
        RequestHeaders additionalHeaders,
        object asyncState)
    {
        return relations.BeginGetImpl<TResponse>(
            httpClient,
            baseUri,
            relationName,
            requestedType,
            additionalHeaders,
            null, // callback
            asyncState);
    }

    public static HttpMethodInvocationAsyncResult<TResponse> BeginGet<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        String requestedType,
        RequestHeaders additionalHeaders)
    {
        return relations.BeginGetImpl<TResponse>(
            httpClient,
            null, //baseUri
            relationName,
            requestedType,
            additionalHeaders,
            null, // callback
            null); //asyncState
    }

    public static HttpMethodInvocationAsyncResult<TResponse> BeginGet<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        String requestedType,
        RequestHeaders additionalHeaders)
    {
        return relations.BeginGetImpl<TResponse>(
            httpClient,
            baseUri,
            relationName,
            requestedType,
            additionalHeaders,
            null, // callback
            null); //asyncState
    }





    /// <summary>
    ///     Sends a Delete request with no additional headers and no baseUri
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    /// <returns>
    ///     response of HTTP Invocation - URL Action (no response body available)
    /// </returns>
    public static HttpResponseMessage Delete(
        this IRelations relations, HttpClient httpClient, String relationName)
    {
        // Requests plain text and reads the body as a string only to reuse the typed path, then
        // returns just the message. A non-success status throws.
        return relations.Delete<String>(httpClient, null, relationName, "text/plain", null).ResponseMessage;
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    public static DeserializedHttpResponse<TResponse> Delete<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        string requestedType,
        RequestHeaders additionalHeaders)
    {
        return relations.Delete<TResponse>(httpClient, null, relationName, requestedType, additionalHeaders);
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    public static DeserializedHttpResponse<TResponse> Delete<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        string requestedType)
    {
        return relations.Delete<TResponse>(httpClient, null, relationName, requestedType, null);
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    public static DeserializedHttpResponse<TResponse> Delete<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        string requestedType,
        RequestHeaders additionalHeaders)
    {
        // Same as Get but with DELETE; the response body is still deserialized as TResponse, so an
        // empty body needs a TResponse such as String or Stream.
        return relations.SendImpl<TResponse>(httpClient, baseUri, relationName, HttpMethod.DELETE, null, null, requestedType, additionalHeaders);
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    public static DeserializedHttpResponse<TResponse> Delete<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        string requestedType)
    {
        return relations.Delete<TResponse>(httpClient, baseUri, relationName, requestedType, null);
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    public static void DeleteAsync<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        string requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback,
        object asyncState)
    {
        // No body is sent with DELETE.
        SendAsyncImpl(relations,
                      httpClient,
                      baseUri,
                      relationName,
                      HttpMethod.DELETE,
                      null,
                      null,
                      requestedType,
                      additionalHeaders,
                      callback,
                      asyncState);
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    public static void DeleteAsync<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        string requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback)
    {
        relations.DeleteAsync(httpClient, baseUri, relationName, requestedType, additionalHeaders, callback, null);
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    public static void DeleteAsync<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        string requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback)
    {
        relations.DeleteAsync(httpClient, null, relationName, requestedType, additionalHeaders, callback, null);
    }

    /// <summary>
    ///     Method to call a URL Action officially provided in the capabilities document
    ///     <para>
    ///         <note>variables in curly braces are not supported yet</note>
    ///     </para>
    /// </summary>
    public static void DeleteAsync<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        string requestedType,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback)
    {
        relations.DeleteAsync(httpClient, null, relationName, requestedType, null, callback, null);
    }

    /// <summary>
    /// Shared by all BeginDelete overloads, so they behave like BeginGet except for the method.
    /// </summary>
    private static HttpMethodInvocationAsyncResult<TResponse> BeginDeleteImpl<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        String requestedType,
        RequestHeaders additionalHeaders,
        Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback,
        object asyncState)
    {
        return relations.BeginSendImpl<TResponse>(
            httpClient,
            baseUri,
            relationName,
            HttpMethod.DELETE,
            null, //offeredType,
            null, //requestBody,
            requestedType,
            additionalHeaders,
            callback,
            asyncState);
    }

    /// <summary>
    /// Failures are seen only as a null Response from EndHttpRequest, since no callback is set.
    /// </summary>
    public static HttpMethodInvocationAsyncResult<TResponse> BeginDelete<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        String requestedType,
        RequestHeaders additionalHeaders,
        object asyncState)
    {
        return relations.BeginDeleteImpl<TResponse>(
            httpClient,
            null, //baseUri
            relationName,
            requestedType,
            additionalHeaders,
            null, // callback
            asyncState);
    }

    public static HttpMethodInvocationAsyncResult<TResponse> BeginDelete<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        String requestedType,
        RequestHeaders additionalHeaders,
        object asyncState)
    {
        return relations.BeginDeleteImpl<TResponse>(
            httpClient,
            baseUri,
            relationName,
            requestedType,
            additionalHeaders,
            null, // callback
            asyncState);
    }

    public static HttpMethodInvocationAsyncResult<TResponse> BeginDelete<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        String relationName,
        String requestedType,
        RequestHeaders additionalHeaders)
    {
        return relations.BeginDeleteImpl<TResponse>(
            httpClient,
            null, //baseUri
            relationName,
            requestedType,
            additionalHeaders,
            null, // callback
            null); //asyncState
    }

    public static HttpMethodInvocationAsyncResult<TResponse> BeginDelete<TResponse>(
        this IRelations relations,
        HttpClient httpClient,
        Uri baseUri,
        String relationName,
        String requestedType,
        RequestHeaders additionalHeaders)
    {
        return relations.BeginDeleteImpl<TResponse>(
            httpClient,
            baseUri,
            relationName,
            requestedType,
            additionalHeaders,
            null, // callback
            null); //asyncState
    }

    #endregion
}
}
