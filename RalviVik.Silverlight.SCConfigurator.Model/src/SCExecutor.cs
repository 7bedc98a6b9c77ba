/*
 * Sends requests through DesktopDataBuilder.Instance to execute or test a configuration, find a
 * zone at a point, locate anchors, recognize text in regions and capture a screenshot. Each
 * request has its own callback, which turns the reply into EventService.Aggregator events or into
 * this class's own events. FindZone, LocateElement and RecognizeText take the image data and
 * textshot off the outgoing ExchangeType and keep them in fields. When a reply marks the image or
 * textshot response as Ok, the callback puts both back and sends the same request again. Error
 * replies become localized message box arguments through GetErrorMessage, which reads the
 * LangWrapper that language change events replace.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.WAFServices.DataContracts;
using RalviVik.Silverlight.DesktopClient;
using RalviVik.Silverlight.DesktopClient.Models.SmartConnect;
using System.Windows.Threading;
using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Silverlight.SCConfigurator.Model
{
  public class SCExecutor : ISCExecutor
  {
    /// <summary>
    /// Set by OnCaptureScreenshot from a successful reply; cleared to null when a screenshot
    /// capture or a configuration execution reports an error.
    /// </summary>
    public FaceSample ScreenshotFaceSample
    { get; set; }

    /// <summary>
    /// Textshot taken off the outgoing ExchangeType by FindZone, LocateElement or RecognizeText;
    /// all three share it, so a new call replaces the value kept for a request whose reply has not
    /// arrived yet.
    /// </summary>
    private Textshot tempTextshot;
    /// <summary>
    /// Image bytes kept in the same way as tempTextshot, and shared in the same way by the three
    /// request methods.
    /// </summary>
    private byte[] tempImageData;
    /// <summary>
    /// Request object that LocateElement sent; OnFindAnchors fills its payload back in and sends it
    /// again.
    /// </summary>
    private ExchangeType tempAnchorExchange;
    /// <summary>
    /// Request object sent by FindZone or RecognizeText; both write it, so the later of the two
    /// calls decides what either callback resends.
    /// </summary>
    private ExchangeType tempRecExchange;

    /// <summary>
    /// Source of every localized message built here; OnLanguageChanged swaps it when the language
    /// strings change.
    /// </summary>
    private LanguageWrapper LangWrapper;

    public event PublicDelegates.PingTimeoutExpiredDelegate PingTimeoutExpired;

    /// <summary>
    /// Raised by OnClipAndRecognizeRegions with the final reply, once no resend with image data is
    /// needed.
    /// </summary>
    public event PublicDelegates.SocketOperationFinishedDelegate TextRecognized;
    /// <summary>
    /// Raised by OnFindAnchors with the final reply, once no resend with image data is needed.
    /// </summary>
    public event PublicDelegates.SocketOperationFinishedDelegate AnchorFound;

    /// <summary>
    /// Starts with a fresh LanguageWrapper; a language change event later replaces it.
    /// </summary>
    public SCExecutor(Dispatcher disp)
      : this(new LanguageWrapper(), disp)
    {
    }

    /// <summary>
    /// Subscribes to language changes at construction, so messages built after a change use the new
    /// strings.
    /// </summary>
    public SCExecutor(LanguageWrapper lWrapper, Dispatcher disp)
    {
      this.LangWrapper = lWrapper;
      RegisterEventPoolEvents();
    }

    #region ISCExecutor Members

    /// <summary>
    /// Notifies the desktop side that the configuration with this guid changed; the callback only
    /// reads HasError and publishes nothing.
    /// </summary>
    public void ConfigurationChanged(Guid guid)
    {
      DesktopDataBuilder.Instance
       .Request<NotifyConfigurationChanged>(OnNotifyConfigurationChanged, false, guid);
    }
    private void OnNotifyConfigurationChanged(NotifyConfigurationChanged serviceModel)
    {
      var xxx = serviceModel.HasError;
    }

    /// <summary>
    /// Sends ExecuteConfiguration with a final flag of false; TestConfiguraton sends the same
    /// request with true and handles it in a different callback.
    /// </summary>
    public void ExecuteConfiguraton(SmartConnectConfiguration config)
    {
      DesktopDataBuilder.Instance
      .Request<ExecuteConfiguration>(OnExecuteConfiguration, false, config, false);
    }

    /// <summary>
    /// On error this shows the messages and clears the screenshot, then goes on, so the steps below
    /// also run for failed replies.
    /// </summary>
    private void OnExecuteConfiguration(ExecuteConfiguration serviceModel)
    {
      if (serviceModel.HasError)
      {
        CommunicationErrorEventArgs commArgs = null;
        ShowMessageBoxEventArgs messageArgs = null;
        GetErrorMessage(serviceModel, out commArgs, out messageArgs);
        if (commArgs != null)
        {
          EventService.Aggregator.GetEvent<CommunicationErrorOccured>()
          .Publish(commArgs);
        }
        if (messageArgs != null)
        {
          EventService.Aggregator.GetEvent<ShowMessageBox>()
          .Publish(messageArgs);
        }
        ScreenshotFaceSample = null;
      }

      // Published even after an error, so subscribers can receive a null Result.
      EventService.Aggregator.GetEvent<ConfigurationCallback>()
        .Publish(new ConfigurationCallbackEventArgs()
      {
        Result = serviceModel.Result
      });

      // Each level is checked for null, and the info box appears only when there is at least one
      // message.
      if (serviceModel.Result != null && 
         serviceModel.Result.Messages != null &&
         serviceModel.Result.Messages.Message != null &&
         serviceModel.Result.Messages.Message.Count > 0)
      {
        EventService.Aggregator.GetEvent<ShowMessageBox>()
        .Publish(new ShowMessageBoxEventArgs(this,
                 MessageType.Info,
                 serviceModel.Result));
      }
    }

    /// <summary>
    /// The FindZoneEventArgs travels with the request and comes back as StoredItem, which is how
    /// the callback reaches the node args and the caller's Callback.
    /// </summary>
    public void FindZone(ExchangeType exType, FindZoneEventArgs e)
    {
      tempRecExchange = exType;
      // Image and Textshot must be non-null here; otherwise reading their payload throws.
      tempImageData = exType.Image.ImageData;
      tempTextshot = exType.Textshot.TextShot;
      // Clears the payload on the caller's own object, so the first request goes out without image
      // data; it stays cleared unless the callback puts it back for a resend.
      exType.Image.ImageData = null;
      exType.Textshot.TextShot = null;
      DesktopDataBuilder.Instance
        .Request<FindRegionFromPoint>(OnFindRegionFromPoint, false, exType, e);
    }

    private void OnFindRegionFromPoint(FindRegionFromPoint serviceModel)
    {
      // Errors are reported, but processing goes on to the Result check below.
      if (serviceModel.HasError) {
        CommunicationErrorEventArgs commArgs = null;
        ShowMessageBoxEventArgs messageArgs = null;
        GetErrorMessage(serviceModel, out commArgs, out messageArgs);
        if (commArgs != null)
        {
          EventService.Aggregator.GetEvent<CommunicationErrorOccured>()
          .Publish(commArgs);
        }
        if (messageArgs != null)
        {
          EventService.Aggregator.GetEvent<ShowMessageBox>()
          .Publish(messageArgs);
        }
      }
      // With no result the method returns before args.Callback, so the caller gets no answer for
      // this request.
      if (serviceModel.Result == null) {
        return;
      }
      FindZoneEventArgs args = (serviceModel.StoredItem as FindZoneEventArgs);
      CreateNodeEventArgs nEvArgs = args.CreateNodeEventArgs;
      ExchangeType exType = serviceModel.Result;
      Textshot temp_txt = null; byte[] temp_img = null;
      // When the reply reports Ok for either part, both kept parts are restored and the request is
      // sent again with the same args; only a reply without such a request reaches the zone logic.
      if (exType.Image != null && exType.Image.Response == ExchangeImageResponseType.Ok) temp_img = this.tempImageData;
      if (exType.Textshot != null && exType.Textshot.Response == ExchangeImageResponseType.Ok) temp_txt = this.tempTextshot;
      if (temp_txt != null || temp_img != null)
      {
        this.tempRecExchange.Image.ImageData = this.tempImageData;
        this.tempRecExchange.Textshot.TextShot = this.tempTextshot;
        DesktopDataBuilder.Instance
          .Request<FindRegionFromPoint>(OnFindRegionFromPoint, false, this.tempRecExchange, args);
        return;
      }
      // Only the first returned region is used; a missing region, zone or bounding box cancels
      // node creation with the no-zone message.
      if (exType.Regions != null &&
        exType.Regions.Count > 0 &&
        exType.Regions[0].Zone != null &&
        exType.Regions[0].Zone.BoundingBox != null)
      {
        DWRectangle rect = exType.Regions[0].Zone.BoundingBox;
        double curNodeMinWidth = (double)nEvArgs.NodeType.TypeDefinition.MinWidth;
        double curNodeMinHeight = (double)nEvArgs.NodeType.TypeDefinition.MinHeight;

        nEvArgs.CanvasLeft = rect.Left;
        nEvArgs.CanvasTop = rect.Top;
        nEvArgs.Width = rect.Width;
        nEvArgs.Height = rect.Height;   
        // Pads the box by one unit on each side where room exists. Example: Left 10, Width 50
        // gives CanvasLeft 9, Width 52; Top 0, Height 20 stays Top 0, Height 20 because Top is not
        // above 1.
        if (rect.Left > 1)
        {
          nEvArgs.CanvasLeft -= 1;
          nEvArgs.Width += 1;
          nEvArgs.Width += 1;
        }
        if (rect.Top > 1)
        {
          nEvArgs.CanvasTop -= 1;
          nEvArgs.Height += 1;
          nEvArgs.Height += 1;
        }

        Rect newRect = new Rect(nEvArgs.CanvasLeft, nEvArgs.CanvasTop, nEvArgs.Width, nEvArgs.Height);

        // The padded size is compared with the node type's minimums. Example: MinWidth 60 and
        // padded Width 52 cancel with the no-zone message. The duplicate test also uses the padded
        // rectangle.
        if (nEvArgs.Width < curNodeMinWidth || nEvArgs.Height < curNodeMinHeight)
        {
          nEvArgs.Cancel = true;
          nEvArgs.CancelMessage = args.NoZoneDetectedMessage;
        }
        else if (IsExistingRect(newRect, args.ExistingZones))
        {
          nEvArgs.Cancel = true;
          nEvArgs.CancelMessage = args.ZoneAlreadyExistsMessage;
        }
        
      }
      else
      {
        nEvArgs.Cancel = true;
        nEvArgs.CancelMessage = args.NoZoneDetectedMessage;
      }
      // Runs for both accepted and cancelled zones; the caller reads Cancel and CancelMessage to
      // tell them apart.
      args.Callback.Invoke(nEvArgs);
    }
    /// <summary>
    /// Exact double comparison of Left, Top, Width and Height against each rectangle; an empty list
    /// yields false, and a null list throws.
    /// </summary>
    private bool IsExistingRect(Rect zoneRect, List<Rect> existingRects)
    {
      bool isExisting = false;
      foreach (Rect rZoneRect in existingRects)
      {
        if (zoneRect.Left == rZoneRect.Left &&
          zoneRect.Top == rZoneRect.Top &&
          zoneRect.Width == rZoneRect.Width &&
          zoneRect.Height == rZoneRect.Height)
        {
          isExisting = true;
          break;
        }
      }

      return isExisting;
    }


    /// <summary>
    /// isNew comes back as StoredItem and is passed on to AnchorFound as IsNew, including through
    /// resends.
    /// </summary>
    public void LocateElement(ExchangeType exType, Boolean isNew)
    {
      tempAnchorExchange = exType;
      tempImageData = exType.Image.ImageData;
      tempTextshot = exType.Textshot.TextShot;
      exType.Image.ImageData = null;
      exType.Textshot.TextShot = null;

      DesktopDataBuilder.Instance
     .Request<FindAnchors>(OnFindAnchors, false, exType, isNew);
    }

    private void OnFindAnchors(FindAnchors serviceModel)
    {
      // The messages from GetErrorMessage are shown, and the method returns without raising
      // AnchorFound.
      if (serviceModel.HasError)
      {
        CommunicationErrorEventArgs commArgs = null;
        ShowMessageBoxEventArgs messageArgs = null;
        GetErrorMessage(serviceModel, out commArgs, out messageArgs);
        if (messageArgs != null)
        {
          EventService.Aggregator.GetEvent<ShowMessageBox>()
          .Publish(messageArgs);
        }
        else
        {
          string failedMessage = LangWrapper.GetString("Configurator_ErrorMessages_SmartConnectTimeout");
          string errorMessage = LangWrapper.GetString("Configurator_ErrorMessages_LocateElement");
          PublishStatusBarError(errorMessage);
          if (serviceModel.Input.Anchors != null)
          {
            foreach (AnchorSearchRequestType anchorReq in serviceModel.Input.Anchors)
            {
              if (anchorReq.Anchor != null)
              {
                EventService.Aggregator.GetEvent<FindAnchorFailed>()
                  .Publish(new FindAnchorFailedEventArgs(anchorReq.Anchor.Guid, errorMessage + " " + failedMessage));
              }
            }
          }
        }
        return;
      }

      if (serviceModel.Result == null)
      {
        return;
      }
      else
      {
        ExchangeType exType = serviceModel.Result;
        Textshot temp_txt = null; byte[] temp_img = null;
        if (exType.Image != null && exType.Image.Response == ExchangeImageResponseType.Ok) temp_img = this.tempImageData;
        if (exType.Textshot != null && exType.Textshot.Response == ExchangeImageResponseType.Ok) temp_txt = this.tempTextshot;
        // Same resend rule as OnFindRegionFromPoint; StoredItem is sent again so the final reply
        // still carries isNew.
        if (temp_txt != null || temp_img != null)
        {
          this.tempAnchorExchange.Image.ImageData = this.tempImageData;
          this.tempAnchorExchange.Textshot.TextShot = this.tempTextshot;
          DesktopDataBuilder.Instance
            .Request<FindAnchors>(OnFindAnchors, false, this.tempAnchorExchange, serviceModel.StoredItem);
          return;
        }
        else if (AnchorFound != null)
        {
          // Raised only when a handler is attached; otherwise the final reply is dropped.
          AnchorFound(this, new SocketOperationFinishedArgs() { exType = exType, IsNew = serviceModel.StoredItem });
        }
      }
    }

    /// <summary>
    /// Writes tempRecExchange, which FindZone also uses, so the two must not overlap if each resend
    /// is to carry its own request.
    /// </summary>
    public void RecognizeText(ExchangeType exType, Boolean isNew)
    {
      tempRecExchange = exType;
      tempImageData = exType.Image.ImageData;
      tempTextshot = exType.Textshot.TextShot;
      exType.Image.ImageData = null;
      exType.Textshot.TextShot = null;

      DesktopDataBuilder.Instance
        .Request<ClipAndRecognizeRegions>(OnClipAndRecognizeRegions, false, exType, isNew);
    }

    private void OnClipAndRecognizeRegions(ClipAndRecognizeRegions serviceModel)
    {
      // As in OnFindAnchors, the messages from GetErrorMessage are shown and TextRecognized is not
      // raised.
      if (serviceModel.HasError)
      {
        CommunicationErrorEventArgs commArgs = null;
        ShowMessageBoxEventArgs messageArgs = null;
        GetErrorMessage(serviceModel, out commArgs, out messageArgs);
        if (messageArgs != null)
        {
          EventService.Aggregator.GetEvent<ShowMessageBox>()
          .Publish(messageArgs);
        }
        else
        {
          string failedMessage = LangWrapper.GetString("Configurator_ErrorMessages_SmartConnectTimeout");
          string errorMessage = LangWrapper.GetString("Configurator_ErrorMessages_RecognizeZone");
          this.PublishStatusBarError(errorMessage);
          foreach (ExchangeZoneType ezType in serviceModel.Input.Regions)
          {
            EventService.Aggregator.GetEvent<ZoneRecognitionFailed>()
              .Publish(new ZoneRecognitionFailedEventArgs(ezType.Zone.Guid, false, errorMessage + " " + failedMessage));
          }
          if (serviceModel.Input.Anchors != null)
          {
            foreach (AnchorSearchRequestType anchorReq in serviceModel.Input.Anchors)
            {
              if (anchorReq.Anchor != null)
              {
                EventService.Aggregator.GetEvent<ZoneRecognitionFailed>()
                  .Publish(new ZoneRecognitionFailedEventArgs(anchorReq.Anchor.Guid, true, errorMessage + " " + failedMessage));
              }
            }
          }
        }
        return;
      }

      if (serviceModel.Result == null)
      {
        return;
      }
      else
      {
        ExchangeType exType = serviceModel.Result;
        Textshot temp_txt = null; byte[] temp_img = null;
        if (exType.Image != null && exType.Image.Response == ExchangeImageResponseType.Ok) temp_img = this.tempImageData;
        if (exType.Textshot != null && exType.Textshot.Response == ExchangeImageResponseType.Ok) temp_txt = this.tempTextshot;
        // Same resend rule as the other two flows; StoredItem keeps the isNew flag through the
        // round trip.
        if (temp_txt != null || temp_img != null)
        {
          this.tempRecExchange.Image.ImageData = this.tempImageData;
          this.tempRecExchange.Textshot.TextShot = this.tempTextshot;
          DesktopDataBuilder.Instance
            .Request<ClipAndRecognizeRegions>(OnClipAndRecognizeRegions, false, this.tempRecExchange, serviceModel.StoredItem);
          return;
        }
        else if (TextRecognized != null)
        {
          TextRecognized(this, new SocketOperationFinishedArgs() { exType = exType, IsNew = serviceModel.StoredItem });
        }
      }
    }

    /// <summary>
    /// Uses the ExecuteConfiguration request with a final flag of true, answered by
    /// OnTestConfiguraton.
    /// </summary>
    public void TestConfiguraton(SmartConnectConfiguration config, Boolean copyToClipboard)
    {

      DesktopDataBuilder.Instance
     .Request<ExecuteConfiguration>(OnTestConfiguraton, false, config, true);
    }

    /// <summary>
    /// Unlike OnExecuteConfiguration, this keeps ScreenshotFaceSample and skips
    /// ConfigurationCallback when there is no Result.
    /// </summary>
    private void OnTestConfiguraton(ExecuteConfiguration serviceModel)
    {
      if (serviceModel.HasError)
      {
        CommunicationErrorEventArgs commArgs = null;
        ShowMessageBoxEventArgs messageArgs = null;
        GetErrorMessage(serviceModel, out commArgs, out messageArgs);
        if (commArgs != null)
        {
          EventService.Aggregator.GetEvent<CommunicationErrorOccured>()
          .Publish(commArgs);
        }
        if (messageArgs != null)
        {
          EventService.Aggregator.GetEvent<ShowMessageBox>()
          .Publish(messageArgs);
        }
      }

      if (serviceModel.Result == null)
      {
        return;
      }

      EventService.Aggregator.GetEvent<ConfigurationCallback>()
      .Publish(new ConfigurationCallbackEventArgs()
      {
        Result = serviceModel.Result
      });

      // Requires Result.Messages and its Message list to be non-null whenever Result is present,
      // since neither is checked here.
      if (serviceModel.Result.Messages.Message.Count > 0)
      {
        EventService.Aggregator.GetEvent<ShowMessageBox>()
        .Publish(new ShowMessageBoxEventArgs(this,
                 MessageType.TestResults,
                 serviceModel.Result));
      }



    }

    /// <summary>
    /// The start time is published before the request so listeners can pair it with the finish time
    /// in ScreenshotLoaded; isClipboardOnly goes to the request unchanged.
    /// </summary>
    public void CaptureScreenshot(bool isClipboardOnly)
    {
      EventService.Aggregator.GetEvent<ScreenshotLoading>()
          .Publish(new ScreenshotLoadingEventArgs()
                   {
                     LoadingStartTime = DateTime.Now
                   });
      DesktopDataBuilder.Instance
        .Request<CaptureScreenshot>(OnCaptureScreenshot, false, isClipboardOnly);
    }

    /// <summary>
    /// The LastError flags are tested in a fixed priority, and the first true flag picks the
    /// message. Example: DesktopNotInstalled and PendingToken both true give only the not-installed
    /// error. Every path fills messageArgs, commArgs is left null, and LastError must be non-null.
    /// </summary>
    private void GetErrorMessage(ServiceData data, out CommunicationErrorEventArgs commArgs, out ShowMessageBoxEventArgs messageArgs)
    {
      string msg = string.Empty;
      commArgs = null;
      messageArgs = null;

      if (data.LastError.DesktopNotInstalled)
      {
        msg = this.LangWrapper.GetString("DWPC_ErrorMsg_DesktopServiceNotRunning");

        messageArgs = new ShowMessageBoxEventArgs(this,
                                                  MessageType.Error,
                                                  msg);
      }
      else if (data.LastError.PendingToken)
      {
        msg = this.LangWrapper.GetString("DWPC_InfoMsg_AllowConnectionToDesktopService");

        messageArgs = new ShowMessageBoxEventArgs(this,
                                                  MessageType.Info,
                                                  msg);
      }
      else if (data.LastError.DesktopNotStarted ||  data.LastError.SmartConnectServiceNotRegistered)
      {
        msg = this.LangWrapper.GetString("RalviVik_Silverlight_DesktopClient_SmartConnectServiceNotRegistered");

        messageArgs = new ShowMessageBoxEventArgs(this,
                                                  MessageType.Error,
                                                  msg);
      }
      else if (data.LastError.UserDidNotRespond)
      {
        msg = this.LangWrapper.GetString("Configurator_PopupMessages_ErrorUserDidNotRespond");

        messageArgs = new ShowMessageBoxEventArgs(this,
                                                  MessageType.Bad,
                                                  msg);
      }
      else
      {
        msg = this.LangWrapper.GetString("RalviVik_Silverlight_DesktopClient_SmartConnectServiceNotRegistered");

        messageArgs = new ShowMessageBoxEventArgs(this,
                                                  MessageType.Error,
                                                  msg);

      }
    }

    /// <summary>
    /// ScreenshotLoaded is published on success and on error alike; after an error it carries a
    /// null face sample.
    /// </summary>
    private void OnCaptureScreenshot(CaptureScreenshot serviceModel)
    {
      if (serviceModel.HasError)
      {
        CommunicationErrorEventArgs commArgs = null;
        ShowMessageBoxEventArgs messageArgs = null;
        GetErrorMessage(serviceModel, out commArgs, out messageArgs);
        if (commArgs != null)
        {
          EventService.Aggregator.GetEvent<CommunicationErrorOccured>()
          .Publish(commArgs);
        }
        if (messageArgs != null)
        {
          EventService.Aggregator.GetEvent<ShowMessageBox>()
          .Publish(messageArgs);
        }
        ScreenshotFaceSample = null;
      }
      else
      {
        ScreenshotFaceSample = serviceModel.FaceSample;
        // Each capture gets a new image Guid, so images from successive captures differ even when
        // their content is the same.
        if (ScreenshotFaceSample != null && ScreenshotFaceSample.Image != null)
          ScreenshotFaceSample.Image.Guid = Guid.NewGuid();
      }
      EventService.Aggregator.GetEvent<ScreenshotLoaded>()
        .Publish(new ScreenshotLoadedEventArgs()
        {
          LoadingFinishTime = DateTime.Now,
          ScreenshotFaceSample = ScreenshotFaceSample,
          ExtractionEngine = serviceModel.ExtractionEngine
        });
    }

    /// <summary>
    /// Sends a localized failure text to the status bar; used by the anchor and recognition error
    /// paths.
    /// </summary>
    private void PublishStatusBarError(String msg)
    {
      EventService.Aggregator.GetEvent<StatusBarErrorFired>()
          .Publish(new StatusBarErrorEventArgs() { Message = msg });
    }

    private void RegisterEventPoolEvents()
    {
      EventService.Aggregator.GetEvent<LanguageStringsChanged>()
        .Subscribe(OnLanguageChanged);
    }

    #endregion

    #region ILocalizationListener Members

    /// <summary>
    /// Replaces the wrapper used for all messages built afterwards; messages already published keep
    /// their old text.
    /// </summary>
    public void OnLanguageChanged(LanguageStringsChangedEventArgs e)
    {
      this.LangWrapper = e.LanguageWrapper;

    }

    #endregion
  }                                                  
}
