/*
 * Declares the per-page interface: geometry such as size, rotation, user unit and media and crop
 * boxes, and rendering to a drawing context, a printer, a bitmap or a composite image. It also
 * covers content edits such as inserting, scaling, rotating and removing, text extraction and OCR,
 * and flattening of annotations, layers and redactions. Further members reach annotations,
 * metadata, private properties, map frames and measure viewports. Most operations take uint flag
 * values rather than typed options.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.Content;
using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.OCR;
using GARRIMEX.NET.OGC;

namespace GARRIMEX.NET.PDF
{

	public interface IPage : IDisposable
	{
		double Width { get; }
		double Height { get; }
		sx_rotation_angle Rotation { get; set; }
		double UserUnit { get; set; }
		uint LSID { get; set; }
		IAnnots Annots { get; }
		string Label { get; }
		IRasterImage Thumbnail { get; }
		IPageTransition Transition { get; }
		IAssociatedFiles AssocFiles { get; }
		IDocPart DocPart { get; }
		/// <summary>
		/// Box getters write into a caller's RectangleF passed by ref instead of returning a value;
		/// setters take the rectangle by value.
		/// </summary>
		void GetMediaBox(ref System.Drawing.RectangleF box);
		void SetMediaBox(System.Drawing.RectangleF box);
		void GetCropBox(ref System.Drawing.RectangleF box);
		void SetCropBox(System.Drawing.RectangleF box);
		/// <summary>
		/// Returns a one-byte bool and writes its box into the ref rectangle, taking a uint flags
		/// value.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)] bool RecognizeContentBox(ref System.Drawing.RectangleF box, uint flags);
		/// <summary>
		/// Fills the ref sx_matrix from zoom, angle, x and y offsets and DPI. The result has the
		/// same type as the transform taken by StartDraw, StartPrint and CopyToBitmap.
		/// </summary>
		void CalcMatrix(ref sx_matrix m, double dZoom, sx_rotation_angle angle, double dx, double dy, uint uDPI);
		/// <summary>
		/// Drawing and printing share one signature: a target context, a transform matrix, a uint
		/// flags value and an annotation selector. Each returns a one-byte bool.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)] bool StartDraw(IDrawingContext ctx, sx_matrix pTransform, uint flags, uint drawAnnotations);
		[return: MarshalAs(UnmanagedType.U1)] bool StartPrint(IDrawingContext ctx, sx_matrix pTransform, uint flags, uint drawAnnotations);
		/// <summary>
		/// The two CopyToBitmap overloads differ only in whether a background sx_color_i_rgba is
		/// supplied.
		/// </summary>
		IBitmapData CopyToBitmap(sx_color_i_rgba backColor, sx_matrix pTransform, uint flags, uint annots);
		IBitmapData CopyToBitmap(sx_matrix pTransform, uint flags, uint annots);
		/// <summary>
		/// Both composite-image methods take a target IDocument; only MergeToCompositeImage also
		/// takes an annotation selector.
		/// </summary>
		ICompositeImage CopyToCompositeImage(IDocument pTargetDoc);
		ICompositeImage MergeToCompositeImage(uint annots, IDocument pTargetDoc);
		void InsertImage(IImageObject pImage, sx_matrix m, [MarshalAs(UnmanagedType.U1)] bool bBack);
		[return: MarshalAs(UnmanagedType.U1)] bool RemoveImage(IImageObject pImage);
		[return: MarshalAs(UnmanagedType.U1)] bool RemoveContent(uint options);
		string GetPlainText(uint opt);
		ITextRegion GetTextRegion(uint opt);
		IRasterImage GetSingleImage();
		/// <summary>
		/// Scaling and rotation each take a one-byte bAnnotsToo flag next to the scale factors or
		/// the angle.
		/// </summary>
		void ScaleContent(double sx, double sy, [MarshalAs(UnmanagedType.U1)] bool bAnnotsToo);
		void RotateContent(sx_rotation_angle rot, [MarshalAs(UnmanagedType.U1)] bool bAnnotsToo);
		IRichContent GetRichContent(uint flags);
		IImages GetImages([MarshalAs(UnmanagedType.U1)] bool bCompositeAlso, [MarshalAs(UnmanagedType.U1)] bool bAnnots);
		IPictures GetPictures([MarshalAs(UnmanagedType.U1)] bool bCompositeAlso);
		IFonts GetFonts([MarshalAs(UnmanagedType.U1)] bool bAnnots);
		void SetThumbnail(uint maxw, uint maxh);
		IPDFActions GetEventActions(pdf_event evn);
		void UpdateAutoText(IAutoText pAutoText);
		/// <summary>
		/// OCR takes an IOCREngine, while vectorizing takes flags, an IFont and one-byte flags for
		/// composite images and annotations.
		/// </summary>
		void RecognizeText(IOCREngine pEngine);
		void VectorizeText(uint flags, IFont pFont, [MarshalAs(UnmanagedType.U1)] bool bCompImages, [MarshalAs(UnmanagedType.U1)] bool bAnnots);
		/// <summary>
		/// Flattening annotations, applying layers and applying redactions each take a specific
		/// IAnnot, ILayer or IRedact and return a one-byte bool.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)] bool FlattenAnnots(uint annots, uint options, IAnnot pAnnot);
		[return: MarshalAs(UnmanagedType.U1)] bool ApplyLayers([MarshalAs(UnmanagedType.U1)] bool flatten_vis, [MarshalAs(UnmanagedType.U1)] bool flatten_hidden, ILayer pLayer);
		[return: MarshalAs(UnmanagedType.U1)] bool ApplyRedactions(uint options, IRedact pRedact);
		void Compact(uint compactFlags);
		string GetMetadata();
		void SetMetadata(string szMetadata);
		/// <summary>
		/// Takes a property-set name and a one-byte bCreate flag and returns an IRawProps.
		/// </summary>
		IRawProps GetPrivateProps(string Name, [MarshalAs(UnmanagedType.U1)] bool bCreate);
		/// <summary>
		/// Takes no arguments, so the uint status it returns can only reflect state the page kept
		/// from an earlier call.
		/// </summary>
		uint GetLastDrawStatus();
		IMapFrames MapFrames { get; }
		bool Blank { [return: MarshalAs(UnmanagedType.U1)] get; }
		/// <summary>
		/// Measure viewports are stepped through by passing an existing viewport to
		/// GetNextMeasureViewport, and edited through the add and remove methods.
		/// </summary>
		IMeasureViewport GetNextMeasureViewport(IMeasureViewport pMeasureVp);
		IMeasureViewport AddMeasureViewport();
		void RemoveMeasureViewport(IMeasureViewport pMeasureVp);
	}
}
