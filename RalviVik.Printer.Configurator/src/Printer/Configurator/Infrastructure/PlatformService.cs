/*
 * Uploads a PDF to an HTTP rendering service, keeps the returned rendering resource as current
 * state, and renders its pages on demand; it also browses organizations, file cabinets, baskets
 * and their documents. Each public operation is asynchronous and answers through a callback, and
 * precondition failures arrive in that same callback as an exception inside the result object
 * rather than being thrown. An upload must succeed before any RenderCurrentPdf call, because it
 * stores both the rendering resource and a DocInfo whose page list bounds the page indexes the
 * render methods accept. Basket lookups either follow relation links on model objects returned
 * earlier or build request paths from IDs relative to the client's base address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Http;
using RalviVik.WAFServices;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.Clients;
using System.IO;
using RalviVik.Silverlight.Common;
using System.Net;
using RalviVik.Services.Http;
using RalviVik.Services.Http.Client;
using RalviVik.Platform.Contracts.Model;
using RalviVik.Jobs.Config;
using KeyValuePair = RalviVik.Platform.Contracts.Model.KeyValuePair;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    using FileCabinet = RalviVik.Platform.Contracts.Model.FileCabinet;
  /// <summary>
  /// Holds one current uploaded document at a time; a later successful upload replaces it, and a
  /// failed one leaves the previous upload in place.
  /// </summary>
  public class PlatformService : RalviVik.Printer.Configurator.Infrastructure.IPlatformService
  {
    #region Konstruktoren

    /// <summary>
    /// Uses a default rendering resolution of 100 DPI when none is given.
    /// </summary>
    public PlatformService(Microsoft.Http.HttpClient httpClient, ServiceDescription serviceDescription)
      :this(100, httpClient, serviceDescription)
    {
    }

    /// <summary>
    /// No argument is checked here; a null client or service description leaves IsInitialized
    /// false, and most operations then report PlatformServiceNotReadyException through their
    /// callback.
    /// </summary>
    public PlatformService(int defaultPageResolution, Microsoft.Http.HttpClient httpClient, ServiceDescription serviceDescription)
    {
      this.httpClient = httpClient;
      this.defaultPageResolution = defaultPageResolution;
      this.serviceDescription = serviceDescription;
    }

    #endregion Konstruktoren

    #region Eigenschaften

    /// <summary>
    /// Returns an empty string when there is no HTTP client, otherwise the client's absolute base
    /// URI.
    /// </summary>
    public string Address
    {
      get
      {
        string result = string.Empty;
        if(httpClient != null)
        {
          result = httpClient.BaseAddress.AbsoluteUri;
        }

        return result;
      }
    }

    /// <summary>
    /// Used by the two-argument RenderCurrentPdf; the constructor takes an int, but the setter also
    /// accepts fractional values.
    /// </summary>
    public float DefaultPageResolutionDpi
    {
      get
      {
        return defaultPageResolution;
      }
      set
      {
        defaultPageResolution = value;
      }
    }

    /// <summary>
    /// True once both the HTTP client and the service description are present; this is the
    /// readiness test most operations check first.
    /// </summary>
    public bool IsInitialized
    {
      get
      {
        return httpClient != null && serviceDescription != null;
      }
    }

    /// <summary>
    /// Becomes true only after an upload has succeeded, because only the success paths of UploadPdf
    /// set currentAdhocRenderingFile.
    /// </summary>
    public bool CanRenderCurrentPdf
    {
      get
      {
        return IsInitialized && currentAdhocRenderingFile != null;
      }
    }

    #endregion Eigenschaften
    #region Öffentliche Methode(n)

    public void Initialize()
    {
    }


    /// <summary>
    /// Builds the page list used to validate page indexes and size renditions. Each page's pixel
    /// size is turned into inches with its own DPI and then into twips at 1440 per inch; for
    /// example 2480 x 3508 pixels at 300 DPI gives 8.2667 x 11.6933 inches, which is 11904 x
    /// 16838.4 twips. Metadata pairs are copied by name, so whether a duplicate name is accepted
    /// depends on DocInfo.MetaData.Add.
    /// </summary>
    private DocInfo CreateDocInfo(List<RalviVik.Platform.Contracts.Model.Page> pages, List<KeyValuePair> metaData)
    {
      var docInfo = new DocInfo();
      foreach(RalviVik.Platform.Contracts.Model.Page page in pages)
      {
        var areaPageSize = new RalviVik.WAFServices.DataContracts.Common.Area();
        areaPageSize.Unit = RalviVik.WAFServices.DataContracts.Common.LengthUnit.Twip;

        // Width and height use separate DPI values, so pages with non-square pixels still get the
        // right physical size.
        float widthInch = (float)page.Data.Width / (float)page.Data.DpiX;
        float heightInch = (float)page.Data.Height / (float)page.Data.DpiY;

        areaPageSize.Width = widthInch * 1440.0F;
        areaPageSize.Height = heightInch * 1440.0F;

        // The page's own DPI values go into the PageInfo; RenderCurrentPdf later caps the
        // requested DPI with the PageInfo's maximum DPI values.
        var pageInfo = new PageInfo(page.PageNum, areaPageSize, page.Data.DpiX, page.Data.DpiY);

        docInfo.PageInfos.Add(pageInfo);
      }

      foreach(KeyValuePair pair in metaData)
      {
        docInfo.MetaData.Add(pair.Name, pair.Value);
      }

      return docInfo;
    }

    /// <summary>
    /// The checks run in order (readiness, an existing file with a case-insensitive .pdf extension,
    /// then size), and only the first failure is reported. A maxFileSize of zero or less turns the
    /// size limit off.
    /// </summary>
    public void UploadPdf(FileInfo fileInfo, long maxFileSize, Action<DocUploadResult> callback)
    {
      Exception exception = null;

      if(!IsInitialized)
      {
        exception = new PlatformServiceNotReadyException(
          string.Format("The Platform Service is not ready for uploading a file. Make sure the service at {0} is up and running.", httpClient.BaseAddress),
          httpClient.BaseAddress.ToString());
      }
      else if(fileInfo == null || !fileInfo.Exists || fileInfo.Extension.ToUpper() != ".PDF")
      {
        exception = new ArgumentException("The FileInfo passed to the UploadPdf() method of the Platform Service does not represent an existing PDF file.");
      }
      else if(maxFileSize > 0 && fileInfo.Length > maxFileSize)
      {
        exception = new FileTooBigException(string.Format("The file is too large. The file size is {0} bytes; the maximum size is {1} bytes.", fileInfo.Length, maxFileSize),
          fileInfo.Length, maxFileSize);
      }

      // Any precondition failure is delivered synchronously through the callback, and no request
      // is sent.
      if(exception != null)
      {
        callback(new DocUploadResult(null, null, exception));
        return;
      }

      // The file is opened for reading and its bytes are posted as application/pdf; the lambda
      // runs when the service answers.
      serviceDescription.PostToAdhocRenderingRelationForAdhocRenderingFileAsync(
        httpClient,
        "application/pdf",
        fileInfo.OpenRead(),
        responseMessage =>
        {
          // A transport exception takes precedence; otherwise any status of 400 or above counts as
          // failure and is wrapped in an HttpProcessingException carrying the status code.
          if(responseMessage.Exception != null || responseMessage.HttpResponseMessage.StatusCode >= HttpStatusCode.BadRequest)
          {
            var ex = responseMessage.Exception;
            if(ex == null)
            {
              ex = new HttpProcessingException(string.Format(
                "The status code of the HTTP response is not valid. Status code: {0}", responseMessage.HttpResponseMessage.StatusCode));
            }
            callback(new DocUploadResult(null, null, ex));
            return;
          }

          AdhocRenderingFile adhocRendering = responseMessage.Result;

          // The service can list fewer pages than the document has; the upload is then rejected
          // and the previous state is kept, so the render methods never see an incomplete page
          // list.
          if(adhocRendering.PageCount > adhocRendering.Pages.Page.Count)
          {
            var ex = new DocumentHasTooManyPagesException("The document cannot be rendered completely because it has too many pages.",
              adhocRendering.PageCount, adhocRendering.Pages.Page.Count);
            callback(new DocUploadResult(null, null, ex));
            return;
          }

          // The three state fields are set together, only on success, so CanRenderCurrentPdf and
          // docInfo always describe the same upload.
          uploadedFile = fileInfo;
          currentAdhocRenderingFile = adhocRendering;

          docInfo = CreateDocInfo(responseMessage.Result.Pages.Page, responseMessage.Result.MetaData);
          callback(new DocUploadResult(fileInfo, docInfo));
        }
      );
    }

    /// <summary>
    /// Same flow as the FileInfo overload, but the caller supplies the stream, and readability and
    /// length are checked instead of file existence and extension. A maxFileSize of zero or less
    /// again disables the size check.
    /// </summary>
    public void UploadPdf(Stream readStream, long maxFileSize, Action<DocUploadResult> callback)
    {
      Exception exception = null;

      if(!IsInitialized)
      {
        exception = new PlatformServiceNotReadyException(
          string.Format("The Platform Service is not ready for uploading data. Make sure the service at {0} is up and running.", httpClient.BaseAddress),
          httpClient.BaseAddress.ToString());
      }
      else if(!readStream.CanRead)
      {
        exception = new ArgumentException("The Stream passed to the UploadPdf() method of the Platform Service is not readable.");
      }
      else if(maxFileSize > 0 && readStream.Length > maxFileSize)
      {
        exception = new FileTooBigException(string.Format("The file is too large. The file size is {0} bytes; the maximum size is {1} bytes.", readStream.Length, maxFileSize),
          readStream.Length, maxFileSize);
      }

      if(exception != null)
      {
        callback(new DocUploadResult(null, null, exception));
        return;
      }

      serviceDescription.PostToAdhocRenderingRelationForAdhocRenderingFileAsync(
        httpClient,
        "application/pdf",
        readStream,
        responseMessage =>
        {
          // Same failure rule as the file upload: a transport exception, or any status of 400 or
          // above, yields a DocUploadResult with only the error.
          if(responseMessage.Exception != null || responseMessage.HttpResponseMessage.StatusCode >= HttpStatusCode.BadRequest)
          {
            var ex = responseMessage.Exception;
            if(ex == null)
            {
              ex = new HttpProcessingException(string.Format(
                "The status code of the HTTP response is not valid. Status code: {0}", responseMessage.HttpResponseMessage.StatusCode));
            }
            callback(new DocUploadResult(null, null, ex));
            return;
          }

          // No file backs a stream upload, so uploadedFile is cleared. This path stores the result
          // without comparing PageCount with the number of listed pages.
          uploadedFile = null;
          currentAdhocRenderingFile = responseMessage.Result;

          docInfo = CreateDocInfo(responseMessage.Result.Pages.Page, responseMessage.Result.MetaData);
          // The result carries no FileInfo, only the page and metadata description.
          callback(new DocUploadResult(null, docInfo));
        }
      );
    }


    /// <summary>
    /// Renders at DefaultPageResolutionDpi; see the DPI overload for validation and size
    /// calculation.
    /// </summary>
    public void RenderCurrentPdf(int pageIndex, Action<MeasuredRendition> callback)
    {
      RenderCurrentPdf(pageIndex, DefaultPageResolutionDpi, callback);
    }

    /// <summary>
    /// pageIndex is zero-based and must be below docInfo.PageCount. The callback receives the
    /// effective DPI and the expected pixel size, which are computed from the stored page data
    /// rather than read from the response.
    /// </summary>
    public void RenderCurrentPdf(int pageIndex, float dpi, Action<MeasuredRendition> callback)
    {
      Exception exception = null;

      if(!IsInitialized)
      {
        exception = new PlatformServiceNotReadyException(
          string.Format("The Platform Service is not ready for rendering. Make sure the service at {0} is up and running.", httpClient.BaseAddress),
          httpClient.BaseAddress.ToString());
      }
      else if(!CanRenderCurrentPdf)
      {
        exception = new NotSupportedException("The Platform Service is not ready for rendering pages. You must upload a PDF file first.");
      }
      else if(pageIndex < 0 || pageIndex >= docInfo.PageCount)
      {
        exception = new ArgumentException(
          string.Format("Cannot render page with number {0}. The uploaded PDF file has only {1} pages.", pageIndex + 1, docInfo.PageCount));
      }

      if(exception != null)
      {
        // Early failures report zero size and the requested DPI, because no page data has been
        // looked up yet.
        callback(new MeasuredRendition(null, dpi, 0, 0, null, exception));
        return;
      }

      var renderingQuery = new AdhocRenderingQuery();
      renderingQuery.Page = pageIndex;
      renderingQuery.Dpi = dpi;

      // The rendering link object stays on the current rendering file, so once the query parameter
      // is appended, later calls find it already there and do not add it again.
      var link = currentAdhocRenderingFile.GetLink("rendering");
      if(link.href.EndsWith("appId=PrinterConfigurator") == false)
      {
        link.href = link.href + "?appId=PrinterConfigurator";
      }

      currentAdhocRenderingFile.PostToRenderingRelationForStreamAsync(
        httpClient,
        renderingQuery,
        responseMessage =>
        {
          // Safe to index because pageIndex was checked against docInfo.PageCount before the
          // request was sent.
          PageInfo pageInfo = docInfo.PageInfos[pageIndex];

          // The requested DPI is capped by the smaller of the page's two maximum DPI values;
          // asking for 600 on a page whose maxima are 300 and 200 gives 200.
          float effDpi = Math.Min(renderingQuery.Dpi, Math.Min(pageInfo.MaxDpiX, pageInfo.MaxDpiY));

          // Twips go back to inches and then to pixels at the effective DPI; an 11904 x 16838.4
          // twip page at 100 DPI is 8.2667 x 11.6933 inches, which rounds to 827 x 1169 pixels.
          float widthInch = (float)pageInfo.PhysicalSize.Width / 1440.0F;
          float heightInch = (float)pageInfo.PhysicalSize.Height / 1440.0F;

          int width = (int)Math.Round(widthInch * effDpi);
          int height = (int)Math.Round(heightInch * effDpi);

          // Size and DPI are computed before this check so that a failed rendition still reports
          // the dimensions it was expected to have.
          if(responseMessage.Exception != null || responseMessage.HttpResponseMessage.StatusCode >= HttpStatusCode.BadRequest)
          {
            var ex = responseMessage.Exception;
            if(ex == null)
            {
              ex = new HttpProcessingException(string.Format(
                "The status code of the HTTP response is not valid. Status code: {0}", responseMessage.HttpResponseMessage.StatusCode));
            }
            callback(new MeasuredRendition(pageInfo, effDpi, width, height, null, ex));
            return;
          }

          callback(new MeasuredRendition(pageInfo, effDpi, width, height, responseMessage.Result));
        }
      );
    }

    /// <summary>
    /// Asks the service to fit the page inside a pixel box rather than render at a DPI. Checking
    /// CanRenderCurrentPdf covers both initialization and a prior upload. maxSize must be in
    /// pixels, because its numbers are copied to the query unchanged.
    /// </summary>
    public void RenderCurrentPdf(int pageIndex, Area maxSize, Action<Rendition> callback)
    {
      Exception exception = null;

      if(!CanRenderCurrentPdf)
      {
        exception = new PlatformServiceNotReadyException(
          "PlatformRenderingService is not ready for rendering. Make sure the service is initialized and you have uploaded a PDF to be rendered, with an initial call to UploadPdf().",
          httpClient.BaseAddress.ToString());
      }
      else if(maxSize.Unit != LengthUnit.Pixel)
      {
        exception = new ArgumentException(
          "When you call RenderCurrentPdf() with a maximum rendition size, the size must be specified in pixels.");
      }
      else if(pageIndex < 0 || pageIndex >= docInfo.PageCount)
      {
        exception = new ArgumentException(
          string.Format("Cannot render page with number {0}. The uploaded PDF file has only {1} pages.", pageIndex + 1, docInfo.PageCount));
      }
      if(exception != null)
      {
        // Precondition failures carry neither page info nor image data.
        callback(new Rendition(null, null, exception));
        return;
      }

      // The width and height are copied without conversion, which is why the unit check above
      // insists on pixels.
      var dwSize = new DWSize();
      dwSize.Height = maxSize.Height;
      dwSize.Width = maxSize.Width;

      // This query sets a size and no DPI. The page index has been checked against the page
      // list above.
      var renderingQuery = new AdhocRenderingQuery();
      renderingQuery.Page = pageIndex;
      renderingQuery.Size = dwSize;

      // Same link handling as the DPI overload; the query parameter is appended at most once per
      // rendering file.
      var link = currentAdhocRenderingFile.GetLink("rendering");
      if(link.href.EndsWith("appId=PrinterConfigurator") == false)
      {
        link.href = link.href + "?appId=PrinterConfigurator";
      }

      currentAdhocRenderingFile.PostToRenderingRelationForStreamAsync(
        httpClient,
        renderingQuery,
        responseMessage =>
        {
          // The page info is attached to both success and failure results so callers can tell
          // which page the rendition belongs to.
          PageInfo pageInfo = docInfo.PageInfos[pageIndex];

          if(responseMessage.Exception != null || responseMessage.HttpResponseMessage.StatusCode >= HttpStatusCode.BadRequest)
          {
            var ex = responseMessage.Exception;
            if(ex == null)
            {
              ex = new HttpProcessingException(string.Format(
                "The status code of the HTTP response is not valid. Status code: {0}", responseMessage.HttpResponseMessage.StatusCode));
            }
            callback(new Rendition(pageInfo, null, ex));
            return;
          }

          callback(new Rendition(pageInfo, responseMessage.Result));
        }
      );
    }

    /// <summary>
    /// Sends a plain GET to path resolved against the client's base address, bypassing the HTTP
    /// client's own pipeline, and deserializes the response body as XML into T. A path starting
    /// with "/" replaces the base address's path instead of extending it. If the response cannot be
    /// obtained, including error statuses that make EndGetResponse throw, the callback gets
    /// default(T), which is null for reference types. The tag is passed both as the async state and
    /// back to the callback.
    /// </summary>
    public void GetDeserializedSetting<T>(string path, Action<T, object> callback, object tag) 
    {
      var wr = (HttpWebRequest)HttpWebRequest.Create(new Uri(httpClient.BaseAddress, path));

      wr.BeginGetResponse(delegate(IAsyncResult state)
      {
        HttpWebResponse res;
        try
        {
          res = (HttpWebResponse)wr.EndGetResponse(state);
        }
        catch(Exception)
        {
          callback(default(T), tag);
          return;
        }

        // Runs on the response thread; the deserialized object is handed to the callback without
        // switching threads.
        var streamText = new StreamReader(res.GetResponseStream());

        var xmlTypeDeserializer = new System.Xml.Serialization.XmlSerializer(typeof(T));

        var result = (T)xmlTypeDeserializer.Deserialize(streamText);

        callback(result, tag);
      }, tag);
    }

    /// <summary>
    /// Fetches the sections of document docId in the basket-specific file cabinet path and returns
    /// only the first section.
    /// </summary>
    public void GetWebBasketFirstSection(string basketId, string docId, Action<GetDocSectionResult> callback)
    {
      string path = string.Format("/RalviVik/Platform/FileCabinets/b_{0}/Sections?docid={1}", basketId, docId);

      GetDeserializedSetting<Sections>(path, (s, o) =>
      {
        // A failed request reports the section as not found.
        if(s == null)
        {
          callback(new GetDocSectionResult(null, new SectionNotFoundException(string.Empty, docId, 0)));
          return;
        }

        // An empty section list makes the callback receive null itself, not a result object, so
        // callers must handle a null argument as well as a result carrying an error.
        if(s.Section.Count < 1)
        {
          callback(null);
          return;
        }

        callback(new GetDocSectionResult(s.Section[0]));
      }, null);
    }

    /// <summary>
    /// Follows the document's sections relation and returns the section at sectionIndex. A
    /// transport error, a missing section list and an index past the end all surface as
    /// SectionNotFoundException carrying the document ID and the requested index.
    /// </summary>
    public void GetDocumentSection(RalviVik.Platform.Contracts.Model.Document document, int sectionIndex, Action<GetDocSectionResult> callback)
    {
      if (!IsInitialized)
      {
        var exception = new PlatformServiceNotReadyException(
          string.Format("The Platform Service is not ready for rendering. Make sure the service at {0} is up and running.", httpClient.BaseAddress),
          httpClient.BaseAddress.ToString());
        callback(new GetDocSectionResult(null, exception));
        return;
      }

      document.GetSectionsFromSectionsRelationAsync(
        httpClient,
        s =>
        {
          if (s.Exception != null || s.Result == null || s.Result.Section == null || sectionIndex>=s.Result.Section.Count)
          {
            callback(new GetDocSectionResult(null, new SectionNotFoundException(string.Empty, document.Id.ToString(), sectionIndex)));
            return;
          }
          callback(new GetDocSectionResult(s.Result.Section[sectionIndex], null));
        }
      );
    }

    /// <summary>
    /// Loads one document's XML description from the basket-specific path. A result object is
    /// always created, so callers check its Error rather than testing for null.
    /// </summary>
    public void GetWebBasketDocument(string basketId, string docId, Action<GetBasketDocResult> callback)
    {
      string path = string.Format("/RalviVik/Platform/FileCabinets/b_{0}/Documents/{1}", basketId, docId);

      GetDeserializedSetting<global::RalviVik.Platform.Contracts.Model.Document>(path, (s, o) =>
      {
        var result = new GetBasketDocResult(s);
        // A failed request leaves the document null and carries an error.
        if(s == null)
        {
          result.Error = new PlatformException("The Platform Service did not return a result for GetWebBasketDocument().");
        }
        callback(result);
      }, null);
    }

    /// <summary>
    /// Downloads raw document content from contentLink, resolved against the base address, and
    /// passes it on as a byte array. Any failure to obtain the response is delivered as the
    /// result's exception.
    /// </summary>
    public void GetWebBasketDocData(string contentLink, Action<GetWebBasketDocDataResult> callback)
    {
      if (!IsInitialized)
      {
        var ex = new PlatformServiceNotReadyException(
          string.Format("The Platform Service is not ready for rendering. Make sure the service at {0} is up and running.", httpClient.BaseAddress),
          httpClient.BaseAddress.ToString());
        callback(new GetWebBasketDocDataResult(ex));
        return;
      }
      else
      {
        var wr = (HttpWebRequest)HttpWebRequest.Create(new Uri(httpClient.BaseAddress, contentLink));

        wr.BeginGetResponse(delegate(IAsyncResult args)
        {
          HttpWebResponse res;
          try
          {
            res = (HttpWebResponse)wr.EndGetResponse(args);
          }
          catch(Exception ex)
          {
            callback(new GetWebBasketDocDataResult(ex));
            return;
          }

          var streamIn = res.GetResponseStream();

          if (streamIn != null)
          {
            byte[] raw;
            using (var br = new BinaryReader(streamIn))
            {
              // The whole body is read in one call using the stream's Length, so the content size
              // must fit in an int.
              raw = br.ReadBytes((int)streamIn.Length);
            }

            streamIn.Close();
            // The stream is passed along after it has been closed; only the byte array holds
            // usable data.
            callback(new GetWebBasketDocDataResult(raw, streamIn));
          }
        }, null);
      }
    }

    /// <summary>
    /// Pages arrive in blocks; this follows the next-block link of the given block. The callback
    /// gets (null, null) when there is no next block, which signals the end of paging, and the
    /// original block with an exception when the service is not ready.
    /// </summary>
    public void GetNextPages(RalviVik.Platform.Contracts.Model.Pages pages, Action<global::RalviVik.Platform.Contracts.Model.Pages, Exception> callback)
    {
      if (!IsInitialized)
      {
        var exception = new PlatformServiceNotReadyException(
          string.Format("The Platform Service is not ready for getting pages. Make sure the service at {0} is up and running.", httpClient.BaseAddress),
          httpClient.BaseAddress.ToString());
        callback(pages, exception);
        return;
      }

      if(string.IsNullOrEmpty(pages.NextBlockRelationLink))
      {
        callback(null, null);
        return;
      }

      pages.GetPagesFromNextBlockRelationAsync(
        httpClient,
        responseMessage =>
        {
          if(responseMessage.Exception != null || responseMessage.HttpResponseMessage.StatusCode >= HttpStatusCode.BadRequest)
          {
            var ex = responseMessage.Exception;
            if(ex == null)
            {
              ex = new HttpProcessingException(string.Format(
                "The status code of the HTTP response is not valid. Status code: {0}", responseMessage.HttpResponseMessage.StatusCode));
            }
            callback(null, ex);
            return;
          }

          callback(responseMessage.Result, null);
        }
      );
    }

    /// <summary>
    /// Ruft alle Baskets aus der angegebenen Organisation ab und gibt diese aus.
    /// </summary>
    public void GetWebBaskets(string orgName, Action<GetBasketsResult> callback)
    {
      if(!IsInitialized)
      {
        var exception = new PlatformServiceNotReadyException(
          string.Format("The Platform Service is not ready for getting web baskets. Make sure the service at {0} is up and running.", httpClient.BaseAddress),
          httpClient.BaseAddress.ToString());
        callback(new GetBasketsResult(null, exception));
        return;
      }

      // Two requests are chained: organizations first, then the chosen organization's file
      // cabinets. Each step has its own error exit, and each one ends the operation through the
      // same callback.
      serviceDescription.GetOrganizationsFromOrganizationsRelationAsync(
        httpClient,
        response1 =>
        {
          Exception exception = null;
          if(response1.Exception != null || response1.HttpResponseMessage.StatusCode >= HttpStatusCode.BadRequest)
          {
            exception = response1.Exception;
            if(exception == null)
            {
              exception = new HttpProcessingException(string.Format(
                "The status code of the HTTP response is not valid. Status code: {0}", response1.HttpResponseMessage.StatusCode));
            }
            callback(new GetBasketsResult(null, exception));
            return;
          }

          // A missing or empty organization list is reported the same way as a name that matches
          // nothing.
          if(response1.Result == null || response1.Result.Organization == null || response1.Result.Organization.Count == 0)
          {
            exception = new OrganizationNotFoundException(string.Format("The organization '{0}' was not found by the Platform Service.", orgName));
            callback(new GetBasketsResult(null, exception));
            return;
          }

          // Try to find an organization with the specified name
          List<Organization> orgList = response1.Result.Organization;
          Organization foundOrg = null;
          // The name match is exact and case-sensitive; the loop does not stop at the first hit,
          // so if two organizations share the name, the last one is used.
          foreach(Organization organization in orgList)
          {
            if(organization.Name == orgName)
            {
              foundOrg = organization;
            }
          }

          if(foundOrg == null)
          {
            exception = new OrganizationNotFoundException(string.Format("The organization '{0}' was not found by the Platform Service.", orgName));
            callback(new GetBasketsResult(null, exception));
            return;
          }

          foundOrg.GetFileCabinetsFromFilecabinetsRelationAsync(
            httpClient,
            response2 =>
            {
              Exception exception2 = null;
              if(response2.Exception != null || response2.HttpResponseMessage.StatusCode >= HttpStatusCode.BadRequest)
              {
                exception2 = response2.Exception;
                if(exception2 == null)
                {
                  exception2 = new HttpProcessingException(string.Format(
                    "The status code of the HTTP response is not valid. Status code: {0}", response2.HttpResponseMessage.StatusCode));
                }
                callback(new GetBasketsResult(null, exception2));
                return;
              }

              // No cabinets at all and cabinets of which none is a basket are reported with
              // different exception types, so callers can tell the two cases apart.
              if(response2.Result == null || response2.Result.FileCabinet == null || response2.Result.FileCabinet.Count == 0)
              {
                exception2 = new NoFileCabinetAvailableException(string.Format(
                  "The current user does not have access to any file cabinet of the organization {0}.", orgName));
                callback(new GetBasketsResult(null, exception2));
                return;
              }

              List<FileCabinet> fileCabinets = response2.Result.FileCabinet;
              List<FileCabinet> webBaskets = new List<FileCabinet>();
              foreach(FileCabinet fileCabinet in fileCabinets)
              {
                // Only cabinets flagged as baskets are kept; the other file cabinets are dropped.
                if(fileCabinet.IsBasket)
                {
                  webBaskets.Add(fileCabinet);
                }
              }

              if(webBaskets.Count == 0)
              {
                exception2 = new NoWebBasketAvailableException(string.Format(
                  "The current user does not have access to any web basket of the organization {0}.", orgName));
                callback(new GetBasketsResult(null, exception2));
                return;
              }

              callback(new GetBasketsResult(webBaskets));
            }
          );
        }
      );
    }

    /// <summary>
    /// Runs three requests in order: the basket's search dialog list, the full definition of the
    /// first dialog, then a query through that dialog. The query asks for count documents with a
    /// .pdf extension, sorted by store date, newest first. Unlike most other methods here, it does
    /// not check IsInitialized first.
    /// </summary>
    public void GetLatestWebBasketDocuments(RalviVik.Platform.Contracts.Model.FileCabinet webBasket, int count, Action<GetBasketDocsResult> callback)
    {
      webBasket.GetDialogInfosFromSearchesRelationAsync(
        httpClient,
        response =>
        {
          if(response.Exception != null || response.HttpResponseMessage.StatusCode >= HttpStatusCode.BadRequest)
          {
            // The null-coalescing operator gives a transport exception precedence over the
            // status-code error, as in the longer if blocks elsewhere in this file.
            callback(new GetBasketDocsResult(null, response.Exception ?? new HttpProcessingException(string.Format(
              "The status code of the HTTP response is not valid. Status code: {0}", response.HttpResponseMessage.StatusCode))));
            return;
          }

          // Without a search dialog there is no way to query the basket, so this gets its own
          // exception carrying the basket ID.
          if (response.Result.Dialog.Count <= 0)
          {
            var exception = new NoSearchDialogFoundException(string.Format("No search dialog was found for the web basket with ID {0}.", 
              webBasket.Id), webBasket.Id);

            callback(new GetBasketDocsResult(null, exception));
            return;
          }

          // The expression is built once here and reused when the dialog query is posted two calls
          // later.
          DialogInfo dialogInfo = response.Result.Dialog[0];
          DialogExpression dlgExpression = new DialogExpression()
          {
            Count = count,
            SortOrder = new List<SortedField>()
            {
              new SortedField()
              {
                // Sorting this field in descending order puts the most recently stored documents
                // first, so count limits the result to the latest ones.
                Field = "DWSTOREDATETIME",
                Direction = SortDirection.Desc
              }
            },
            Operation = DialogExpressionOperation.And,
            Condition = new List<DialogExpressionCondition>()
            {
              new DialogExpressionCondition()
              {
                // This condition matches the extension value ".pdf", so only PDF entries are
                // returned.
                DBName = "DWEXTENSION",
                Value = new List<string>() { ".pdf" }
              }
            }
          };

          dialogInfo.GetDialogFromSelfRelationAsync(
            httpClient,
            resp =>
            {
              if(resp.Exception != null || resp.HttpResponseMessage.StatusCode >= HttpStatusCode.BadRequest)
              {
                callback(new GetBasketDocsResult(null, resp.Exception ?? new HttpProcessingException(string.Format(
                  "The status code of the HTTP response is not valid. Status code: {0}", resp.HttpResponseMessage.StatusCode))));
                return;
              }

              // The dialog's query relation accepts the expression and returns the matching
              // documents.
              Dialog dialog = resp.Result;

              dialog.Query
                .PostToDialogExpressionRelationForDocumentsQueryResultAsync(httpClient, dlgExpression, docListResult =>
                {
                  if(docListResult.Exception != null || docListResult.HttpResponseMessage.StatusCode >= HttpStatusCode.BadRequest)
                  {
                    callback(new GetBasketDocsResult(null, docListResult.Exception ?? new HttpProcessingException(string.Format(
                      "The status code of the HTTP response is not valid. Status code: {0}", docListResult.HttpResponseMessage.StatusCode))));
                    return;
                  }

                  var docQueryResult = docListResult.Result;
                  var documents = docQueryResult.Items;
                  // The items are passed on as returned, with no further filtering by content
                  // type.
                  callback(new GetBasketDocsResult(documents));
                }
              );
            }
          );
        }
      );
    }

    /// <summary>
    /// Lists the basket's documents through its documents relation and keeps only those whose
    /// content type is exactly "application/pdf".
    /// </summary>
    public void GetWebBasketDocuments(RalviVik.Platform.Contracts.Model.FileCabinet webBasket, Action<GetBasketDocsResult> callback)
    {
      if(!IsInitialized)
      {
        var exception = new PlatformServiceNotReadyException(
          string.Format("The Platform Service is not ready for getting basket documents. Make sure the service at {0} is up and running.", httpClient.BaseAddress),
          httpClient.BaseAddress.ToString());
        callback(new GetBasketDocsResult(null, exception));
        return;
      }

      webBasket.GetDocumentsQueryResultFromDocumentsRelationAsync(
        httpClient,
        response =>
        {
          Exception exception = null;
          if(response.Exception != null || response.HttpResponseMessage.StatusCode >= HttpStatusCode.BadRequest)
          {
            exception = response.Exception;
            if(exception == null)
            {
              exception = new HttpProcessingException(string.Format(
                "The status code of the HTTP response is not valid. Status code: {0}", response.HttpResponseMessage.StatusCode));
            }
            callback(new GetBasketDocsResult(null, exception));
            return;
          }

          // A success status with no result or no item list is reported as a PlatformException
          // rather than as an empty list.
          if(response.Result == null || response.Result.Items == null)
          {
            exception = new PlatformException("The Platform Service did not return a result for GetDocumentsQueryResultFromDocumentsRelationAsync().");
            callback(new GetBasketDocsResult(null, exception));
            return;
          }

          List<RalviVik.Platform.Contracts.Model.Document> docsList = response.Result.Items;

          // Load only PDF documents
          List<RalviVik.Platform.Contracts.Model.Document> docs = new List<RalviVik.Platform.Contracts.Model.Document>();
          foreach(global::RalviVik.Platform.Contracts.Model.Document document in docsList)
          {
            // The comparison is exact and case-sensitive; documents with any other content type
            // string are skipped.
            if(document.ContentType == "application/pdf")
            {
              docs.Add(document);
            }
          }

          callback(new GetBasketDocsResult(docs));
        }
      );
    }

    #endregion Öffentliche Methode(n)
    #region Interne Methode(n)

    #endregion Interne Methode(n)
    #region Fields

    /// <summary>
    /// Shared by every request; when it is null, IsInitialized is false.
    /// </summary>
    private Microsoft.Http.HttpClient httpClient;
    /// <summary>
    /// The rendering resource from the last successful upload; both render methods post to its
    /// rendering link and require it to be set.
    /// </summary>
    private AdhocRenderingFile currentAdhocRenderingFile;
    /// <summary>
    /// Entry point for uploads and the organization lookup; when it is null, IsInitialized is
    /// false.
    /// </summary>
    private ServiceDescription serviceDescription;
    /// <summary>
    /// Backing value for DefaultPageResolutionDpi, set to 100 by the short constructor.
    /// </summary>
    private float defaultPageResolution;
    /// <summary>
    /// The file of the last successful file upload; a successful stream upload sets it to null.
    /// </summary>
    private FileInfo uploadedFile;
    /// <summary>
    /// The page sizes and metadata of the current upload; the render methods use it to check page
    /// indexes and to compute rendition sizes.
    /// </summary>
    private DocInfo docInfo;

    #endregion
  }
}
