/*
 * Re-renders the stored overlays of an overlay configuration and writes the resulting images and
 * bounding boxes back into the Overlay objects. For each overlay, its PDF bytes are uploaded, then
 * a thumbnail of page 0 is rendered, then page 0 itself. The first overlay (FirstOnly, or
 * FirstAndOthers when that is missing) is processed before the second one (OthersOnly). Each
 * handler starts the next step, so the calls run strictly in sequence. The result wraps
 * renderedOverlays, to which each finished overlay is appended. It is passed to the callback on
 * completion, on error, or at once when nothing needs rendering.
 */
namespace RalviVik.Printer.Configurator {
  using RalviVik.Jobs.Config;
  using RalviVik.Printer.Configurator.Infrastructure;
  using RalviVik.WAFServices.DataContracts.Common;
  using System;
  using System.Collections.Generic;
  using System.IO;
  namespace Model.PlatformServices {
    /// <summary>
    /// Uploads and renders the overlays of an overlay configuration, including their thumbnails.
    /// </summary>
    public class RenderConfigOverlaysModel : PlatformExecutionModel {
      #region PRIVATE FIELDS
      private AddOverlayActConfig overlayActConfig;
      private Action<RenderConfigOverlaysModelResult> callback;
      private IPlatformService renderingService;
      private Area thumbnailSize;

      /// <summary>
      /// Created once in the constructor around renderedOverlays, so every callback receives the
      /// same object and list.
      /// </summary>
      private RenderConfigOverlaysModelResult args;
      private List<Overlay> renderedOverlays;
      /// <summary>
      /// Overlay for the first page. It may be null, as may secondOverlay, the overlay for the
      /// other pages.
      /// </summary>
      private Overlay firstOverlay;
      private Overlay secondOverlay;
      private int overlayCount;
      #endregion PRIVATE FIELDS
      #region CONSTRUCTORS
      public RenderConfigOverlaysModel(IPlatformService renderingService, Area thumbnailSize, AddOverlayActConfig config, Action<RenderConfigOverlaysModelResult> callback) {
        // The list is created before args so that the result shares it.
        this.renderedOverlays = new List<Overlay>();
        this.overlayActConfig = config;
        this.callback = callback;
        this.renderingService = renderingService;
        this.thumbnailSize = thumbnailSize;
        //Set this here so that we do not have to set the event handler
        this.args = new RenderConfigOverlaysModelResult(renderedOverlays);
      }
      #endregion CONSTRUCTORS
      #region METHODS
      public void Execute() {
        // A null configuration, a null list or an empty list ends the run at once with an empty
        // result.
        if (this.overlayActConfig != null && this.overlayActConfig.Overlays != null && this.overlayActConfig.Overlays.Count > 0) {
          this.overlayCount = this.overlayActConfig.Overlays.Count;
          this.firstOverlay = this.overlayActConfig.GetOverlay(TargetPages.FirstOnly);
          // Falls back to the overlay used on all pages when no first-page-only overlay exists.
          if (this.firstOverlay == null) {
            this.firstOverlay = this.overlayActConfig.GetOverlay(TargetPages.FirstAndOthers);
          }
          this.secondOverlay = this.overlayActConfig.GetOverlay(TargetPages.OthersOnly);
          // If there is a first overlay, rendering starts with that; otherwise, it starts with the 2nd (at least one overlay must exist).
          if (this.firstOverlay != null) {
            Stream stream = this.GetOverlayStream(firstOverlay);
            if (stream != null) {
              renderingService.UploadPdf(stream, 10 * 1024 * 1024, this.OnFirstOverlayUploaded);
            }
            else {
              // Missing file data stops the whole run with an ArgumentNullException, before the
              // second overlay is tried.
              this.args.Error = new ArgumentNullException("Cannot render overlay 1 because it does not contain any file data.");
              this.callback(this.args);
              return;
            }
          }
          else if (this.secondOverlay != null) {
            Stream stream = this.GetOverlayStream(secondOverlay);
            if (stream != null) {
              renderingService.UploadPdf(stream, 10 * 1024 * 1024, this.OnSecondOverlayUploaded);
            }
            else {
              this.args.Error = new ArgumentNullException("Cannot render overlay 2 because it does not contain any file data.");
              this.callback(this.args);
              return;
            }
          }
          else {
            //Neither overlay exists, so just go ahead and call the callback with any new results.
            this.callback(this.args);
          }
        }
        else {
          this.callback(this.args);
          return;
        }
      }

      private Stream GetOverlayStream(Overlay overlay) {
        MemoryStream stream = null;
        // Returns null when the overlay has no file or no data, and the callers turn that into an
        // error.
        if (overlay.File != null && overlay.File.Data != null) {
          stream = new MemoryStream(overlay.File.Data);
        }
        return stream;
      }

      private void OnFirstOverlayUploaded(DocUploadResult result) {
        // Rendere even if there is a pager count mismatch, because the doc is already in the printer graph
        if (result.Error != null) {
          this.args.Error = result.Error;
          this.callback(this.args);
          return;
        }
        // Renders the thumbnail first, at thumbnailSize. The full render of page 0 follows from
        // OnFirstThumbnailRendered.
        this.renderingService.RenderCurrentPdf(0, thumbnailSize, this.OnFirstThumbnailRendered);
      }

      private void OnFirstThumbnailRendered(Rendition result) {
        if (result.Error != null) {
          this.args.Error = result.Error;
          this.callback(this.args);
          return;
        }
        byte[] thumbnailData;
        using (BinaryReader thumbnailReader = new BinaryReader(result.Stream)) {
          thumbnailData = thumbnailReader.ReadBytes((int)result.Stream.Length);
        }
        DWImage image = DWImageFactory.Create();
        image.Data = thumbnailData;
        this.firstOverlay.Thumbnail = image;
        // Renders page 0 again without a size to get the full image. Its handler adds the overlay
        // to the results.
        this.renderingService.RenderCurrentPdf(0, OnFirstOverlayRendered);
      }

      private void OnFirstOverlayRendered(MeasuredRendition result) {
        if (result.Error != null) {
          this.args.Error = result.Error;
          this.callback(this.args);
          return;
        }
        // The overlay is added to the results before its image is populated. Both happen before
        // any callback, so the caller sees the finished image.
        this.args.RenderedOverlays.Add(firstOverlay);
        this.PopulateOverlayImage(this.firstOverlay, result);
        // Call next overlay if there was a first overlay; otherwise, this is complete.
        if (this.secondOverlay == null) {
          this.args.Error = null;
          this.callback(this.args);
        }
        else {
          Stream stream = this.GetOverlayStream(secondOverlay);
          if (stream != null) {
            renderingService.UploadPdf(stream, 10 * 1024 * 1024, this.OnSecondOverlayUploaded);
          }
          else {
            this.args.Error = new ArgumentNullException("Cannot render overlay 2 because it does not contain any file data.");
            this.callback(this.args);
          }
        }
      }

      /// <summary>
      /// Copies the rendered bytes and pixel size into the overlay's image, creating the image or
      /// bounding box if either is missing. The box is sized to the image at 0,0, so a 500 by 700
      /// rendition yields a 500 by 700 pixel box.
      /// </summary>
      private void PopulateOverlayImage(Overlay overlay, MeasuredRendition result) {
        byte[] imageData;
        using (BinaryReader imageReader = new BinaryReader(result.Stream)) {
          imageData = imageReader.ReadBytes((int)result.Stream.Length);
        }
        if (overlay.Image == null) {
          overlay.Image = MeasuredImageBaseFactory.Create();
        }
        overlay.Image.Data = imageData;
        overlay.Image.Area.Width = result.WidthPx;
        overlay.Image.Area.Height = result.HeightPx;
        overlay.Image.Area.Unit = LengthUnit.Pixel;
        if (overlay.BoundingBox == null) {
          overlay.BoundingBox = MeasuredRectangleFactory.Create();
        }
        overlay.BoundingBox.Top = 0;
        overlay.BoundingBox.Left = 0;
        overlay.BoundingBox.Height = overlay.Image.Area.Height;
        overlay.BoundingBox.Width = overlay.Image.Area.Width;
        overlay.BoundingBox.Unit = LengthUnit.Pixel;
      }

      /// <summary>
      /// Same step as OnFirstOverlayUploaded, for the second overlay. An upload error ends the run,
      /// and any overlay already rendered stays in RenderedOverlays.
      /// </summary>
      private void OnSecondOverlayUploaded(DocUploadResult result) {
        // Rendere even if there is a pager count mismatch, because the doc is already in the printer graph
        if (result.Error != null) {
          this.args.Error = result.Error;
          this.callback(this.args);
          return;
        }
        this.renderingService.RenderCurrentPdf(0, thumbnailSize, this.OnSecondThumbnailRendered);
      }

      private void OnSecondThumbnailRendered(Rendition result) {
        if (result.Error != null) {
          this.args.Error = result.Error;
          this.callback(this.args);
          return;
        }
        byte[] thumbnailData;
        using (BinaryReader thumbnailReader = new BinaryReader(result.Stream)) {
          thumbnailData = thumbnailReader.ReadBytes((int)result.Stream.Length);
        }
        DWImage image = DWImageFactory.Create();
        image.Data = thumbnailData;
        this.secondOverlay.Thumbnail = image;
        this.renderingService.RenderCurrentPdf(0, OnSecondOverlayRendered);
      }

      private void OnSecondOverlayRendered(MeasuredRendition result) {
        if (result.Error != null) {
          this.args.Error = result.Error;
          this.callback(this.args);
          return;
        }
        this.args.RenderedOverlays.Add(secondOverlay);
        this.PopulateOverlayImage(this.secondOverlay, result);
        // This is the last step, whether the chain began with the first overlay or went straight
        // to the second.
        this.args.Error = null;
        this.callback(this.args);
      }
      #endregion METHODS
    }
    /// <summary>
    /// Result passed to the callback. RenderedOverlays lists the completed overlays in processing
    /// order and is the same list the model appends to.
    /// </summary>
    public class RenderConfigOverlaysModelResult : RenderingServiceResult {
      public List<Overlay> RenderedOverlays;
      public RenderConfigOverlaysModelResult(List<Overlay> renderedOverlays) {
        this.RenderedOverlays = renderedOverlays;
      }
    }
  }
}
