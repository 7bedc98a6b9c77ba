/*
 * Declares the interfaces of an editable content model. IRichContent is the root: it holds an
 * IRichCollection of objects and creates paths, pens, brushes, dash styles, color stops, fonts,
 * text styles, nested content, finders and shared bitmaps or fonts. Resources point back to it
 * through IResource.Root. Geometry is layered as an IPath holding IFigure entries, and each figure
 * holds ISegment items such as lines, arcs and Bézier curves. An IObjectFinder hands back
 * IObjectTrunk objects that link the root to a found object, and struct results come back through
 * ref parameters.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.Content {

public interface IArrowHead {
    arrow_head Type {
        get;
        set;
    }

    double Weight {
        get;
        set;
    }

    double Length {
        get;
        set;
    }
}

public interface IAutoTextPattern {
    string Pattern {
        get;
        set;
    }

    text_alignment Alignment {
        get;
        set;
    }
}

/// <summary>
/// The macro's Page and Pattern are read-only, and SetText is its only writing member; it supplies
/// the text for that macro.
/// </summary>
public interface IAutoTextMacro {
    uint Page {
        get;
    }

    string Pattern {
        get;
    }

    void SetText(string sText);
}

/// <summary>
/// This is the callback object that IRichContent.UpdateAutoText receives. OnMacro takes one
/// IAutoTextMacro and returns a one-byte bool.
/// </summary>
public interface IAutoText {
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnMacro(IAutoTextMacro pMacro);
}

public interface IClosedShape : IShapeObject {
    ITextBlock TextBlock {
        get;
    }
}

public interface IBalloonCallout : IClosedShape {
    bool StraightTail {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    double TailWeight {
        get;
        set;
    }

    PointF Anchor {
        get;
        set;
    }
}

/// <summary>
/// GetSegmentEndPoint and SetSegmentEndPoint address the same tail point by id. The tail origin is
/// split into two doubles, while segment end points use PointF.
/// </summary>
public interface IBalloonLegend : IClosedShape {
    uint TailSegments {
        get;
        set;
    }

    double TailOriginX {
        get;
        set;
    }

    double TailOriginY {
        get;
        set;
    }

    PointF GetSegmentEndPoint(uint id);

    void SetSegmentEndPoint(uint id, PointF pt);

    bool Rounded {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    double CornerSize {
        get;
        set;
    }
}

/// <summary>
/// Picture data comes either as bitmap data or as a JPEG byte stream. An instance from
/// IRichContent.CreateSharedBitmap can be attached to IImageBrush.SharedBitmap.
/// </summary>
public interface IBitmap : IDisposable {
    void SetBitmap(GARRIMEX.NET.Graphics.IBitmapData pBitmap);

    void SetJpegBitmap(ISequentialStream pJpeg);
}

public interface IBorderLine : IDisposable {
    IPen Pen {
        get;
        set;
    }

    sx_color Color {
        get;
        set;
    }

    border_style Style {
        get;
        set;
    }
}

/// <summary>
/// Type has no setter here; IRichContent.CreateBrush takes the brush_type up front.
/// </summary>
public interface IBrush : IResource {
    brush_type Type {
        get;
    }

    double Opacity {
        get;
        set;
    }

    /// <summary>
    /// The caller passes a variable by ref to receive the matrix struct, while SetMatrix takes its
    /// argument by value.
    /// </summary>
    void GetMatrix(ref sx_matrix m);

    void SetMatrix(sx_matrix m);
}

public interface ICharStyle : IDisposable {
    ITextStyle Style {
        get;
        set;
    }

    text_underline Underline {
        get;
        set;
    }

    ICharStyle Clone();
}

public interface ICloudBalloon : IClosedShape {
    PointF Anchor {
        get;
        set;
    }
}

/// <summary>
/// A color and its stop position share one index, so get_Color(i) and get_Stop(i), for i below
/// Count, describe one stop. Add takes the position before the color.
/// </summary>
public interface IColorStops : IResource {
    uint Count {
        get;
    }

    sx_color get_Color(uint uColorStop);

    double get_Stop(uint uColorStop);

    void Add(double dStop, sx_color color);

    void Clear();
}

public interface IDashStyle : IResource {
    uint Count {
        get;
    }

    double Phase {
        get;
        set;
    }

    double GetItem(uint uIndex);

    void Add(double dash);

    void Clear();
}

public interface IFigure {
    bool Closed {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    bool Fill {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    uint Count {
        get;
    }

    void GetStartPoint(ref PointF pt);

    void SetStartPoint(PointF pt);

    ISegment GetSegment(uint index);

    /// <summary>
    /// Inserts count segments of one segment_type at index and returns an ISegment. RemoveSegments
    /// takes the same index and count pair.
    /// </summary>
    ISegment InsertSegments(segment_type type, uint index, uint count);

    void RemoveSegments(uint index, uint count);

    IFigure NextFigure();

    /// <summary>
    /// This GetType has no parameters, the same signature as object.GetType. Called through an
    /// IFigure reference it yields figure_type. An implementing class must use an explicit
    /// implementation or hide the inherited method with new.
    /// </summary>
    figure_type GetType();
}

public interface IFoldedCorner : IClosedShape {
    double Skew {
        get;
        set;
    }
}

public interface IFont {
    string Family {
        get;
    }

    bool Italic {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
    }

    uint Weight {
        get;
    }

    uint Stretch {
        get;
    }

    string PSName {
        get;
    }
}

/// <summary>
/// The parameterless IRichContent.CreateSharedFont returns one of these, so its font bytes are
/// supplied afterwards through SetFontData.
/// </summary>
public interface IFontStream : IDisposable {
    void SetFontData(ISequentialStream pData);
}

public interface IGridCell {
    ICellGroup Group {
        get;
    }

    void SetBackColor(sx_color color);

    IMargins GetMargins();

    /// <summary>
    /// Sides go in left, top, right, bottom order. The next overload takes them as an IMargins
    /// instead.
    /// </summary>
    void SetMargins(double l, double t, double r, double b);

    void SetMargins(IMargins pMg);
}

/// <summary>
/// The picture is set either directly through Image or by way of a shared IBitmap. View box and
/// view port come back through ref rectangles.
/// </summary>
public interface IImageBrush : IBrush {
    GARRIMEX.NET.Graphics.IBitmapData Image {
        get;
        set;
    }

    IBitmap SharedBitmap {
        get;
        set;
    }

    brush_tile_mode TileMode {
        get;
        set;
    }

    void GetViewBox(ref RectangleF viewBox);

    void SetViewBox(RectangleF viewBox);

    void GetViewPort(ref RectangleF viewPort);

    void SetViewPort(RectangleF viewPort);
}

public interface ILine : ISegment {
    void GetInfo(ref PointF pt);

    void SetInfo(PointF pt);
}

public interface ILinearGradientBrush : IBrush {
    IColorStops ColorStops {
        get;
        set;
    }

    gradient_spread_method SpreadMethod {
        get;
        set;
    }

    void GetStart(ref PointF ptStart);

    void SetStart(PointF ptStart);

    void GetEnd(ref PointF ptEnd);

    void SetEnd(PointF ptEnd);
};

/// <summary>
/// Holds one margin value per box_side. SetMargin takes the value first and the side second.
/// </summary>
public interface IMargins : IDisposable {
    double GetMargin(box_side sd);

    void SetMargin(double m, box_side sd);
}

/// <summary>
/// A trunk joins GetRoot to GetTargetObject through composite nodes reached by level. It also
/// exposes a transformation that is read through ref and given a new matrix through
/// ApplyTransformation.
/// </summary>
public interface IObjectTrunk : IDisposable {
    IRichContent GetRoot();

    IRichObject GetTargetObject();

    void GetTransformation(ref sx_matrix m);

    void ApplyTransformation(sx_matrix transform);

    IRichComposite GetIntermediateNode(uint level);

    void Splice(IObjectTrunk pTrunk);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Exists();

    /// <summary>
    /// This overloads object.Equals with an IObjectTrunk parameter, so the overload chosen depends
    /// on the static type of the argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Equals(IObjectTrunk pObj);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Contains(IObjectTrunk pObj);
}

/// <summary>
/// Each Find method takes a search key plus a uint option word. FindNext is the only member that
/// yields results, one IObjectTrunk per call.
/// </summary>
public interface IObjectFinder : IDisposable {
    void FindAtPoint(PointF pt, uint opt);

    void FindWithinArea(RectangleF rc, uint opt);

    void FindObject(IRichObject pRO, uint opt);

    void FindTextW(string text, uint opt);

    void FindByMCID(uint mcid, uint opt);

    IObjectTrunk FindNext();
}

public interface IPath : IResource {
    uint Count {
        get;
    }

    fill_rule FillRule {
        get;
        set;
    }

    IFigure AddLine(PointF pt1, PointF pt2);

    /// <summary>
    /// The stroke and fill flags are each marshaled as one byte. The new figure is returned, so its
    /// segments can then be edited through IFigure.
    /// </summary>
    IFigure AddBox(RectangleF box, [MarshalAs(UnmanagedType.U1)] bool bStroke,
                   [MarshalAs(UnmanagedType.U1)] bool bFill);

    IFigure AddEllipse(RectangleF box, [MarshalAs(UnmanagedType.U1)] bool bStroke,
                       [MarshalAs(UnmanagedType.U1)] bool bFill);

    /// <summary>
    /// The start and end values pick a range within pText.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool AddUnderline(IRichText pText, uint start, uint end);

    [return: MarshalAs(UnmanagedType.U1)]
    bool AddStrikeout(IRichText pText, uint start, uint end);

    IFigure GetFigure(uint index);

    IFigure InsertFigure(uint index);

    IFigure CopyFigure(uint index, IFigure pFrom);

    void RemoveFigure(uint index);

    void GetBBox(ref RectangleF rc);

    void ApplyTransformation(sx_matrix transform);

    void Clear();
}

public interface IPatternBrush : IBrush {
    brush_tile_mode TileMode {
        get;
        set;
    }

    IRichContent Content {
        get;
        set;
    }

    void GetStep(ref PointF step);

    void SetStep(PointF step);
}

public interface IPen : IResource {
    double Width {
        get;
        set;
    }

    line_cap LineCap {
        get;
        set;
    }

    line_join LineJoin {
        get;
        set;
    }

    double MiterLimit {
        get;
        set;
    }

    IDashStyle DashStyle {
        get;
        set;
    }
}

public interface IQBezier : ISegment {
    void GetInfo(ref PointF pt1, ref PointF pt2);

    void SetInfo(PointF pt1, ref PointF pt2);
}

public interface IBezier : ISegment {
    void GetInfo(ref PointF pt1, ref PointF pt2,
                 ref PointF pt3);

    void SetInfo(PointF pt1, PointF pt2,
                 PointF pt3);
}

/// <summary>
/// The point, radii, rotation and the bLarge and bSweep flags travel together, and GetInfo writes
/// all five through ref.
/// </summary>
public interface IArc : ISegment {
    void GetInfo(ref PointF pt, ref SizeF rad,
                 ref double rot, ref bool bLarge,
                 ref bool bSweep);

    void SetInfo(PointF pt, SizeF rad,
                 double rot, [MarshalAs(UnmanagedType.U1)] bool bLarge,
                 [MarshalAs(UnmanagedType.U1)] bool bSweep);
}

/// <summary>
/// Unlike the linear brush, both the start and the end carry a radius alongside their point.
/// </summary>
public interface IRadialGradientBrush : IBrush {
    IColorStops ColorStops {
        get;
        set;
    }

    gradient_spread_method SpreadMethod {
        get;
        set;
    }

    void GetStart(ref PointF ptStart, ref double dRadius);

    void SetStart(PointF ptStart, double dRadius);

    void GetEnd(ref PointF ptEnd, ref double dRadius);

    void SetEnd(PointF ptEnd, double dRadius);
}

public interface IRectBalloon : IBalloonCallout {
    bool Rounded {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    double CornerSize {
        get;
        set;
    }
}

/// <summary>
/// Root returns the owning IRichContent. Pens, brushes, paths, dash styles and color stops all
/// extend this interface.
/// </summary>
public interface IResource {
    IRichContent Root {
        get;
    }
}

public interface IRibbon : IClosedShape {
    bool Upper {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    bool Curved {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    double Skew {
        get;
        set;
    }

    double Slope {
        get;
        set;
    }
}

/// <summary>
/// Positions are uint indexes. Insert creates an object of a rich_type at index, InsertCopy copies
/// an existing object there, CopyFrom brings in another collection at index, and Move takes a from
/// and a to index.
/// </summary>
public interface IRichCollection {
    IRichContent Root {
        get;
    }

    IRichGroup Group {
        get;
    }

    uint Count {
        get;
    }

    IRichObject Item(uint uIndex);

    uint IndexOf(IRichObject pItem);

    IRichObject Insert(uint index, rich_type type);

    IRichObject InsertCopy(uint index, IRichObject pObject);

    void CopyFrom(uint index, IRichCollection pCollection);

    void Ungroup(uint index);

    void Move(uint from, uint to);

    void Remove(uint index);
}

public interface IRichClipboard {
    uint Count {
        get;
    }

    IRichObject Item(uint index);

    IRichObject Insert(uint index, IRichObject pObject);

    void Remove(uint index);

    void Clear();
}

public interface IRichContent : IDisposable {
    IRichCollection Objects {
        get;
    }

    uint GetUPI();

    bool Modified {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
    }

    bool SynchronizeChanges {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    void GetMatrix(ref sx_matrix m);

    /// <summary>
    /// This GetBBox overload fills box through ref and returns a one-byte bool. The next overload
    /// takes a matrix and returns nothing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetBBox(ref RectangleF box);

    void GetBBox(sx_matrix m, ref RectangleF rc);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetAbsBBox(ref RectangleF rc);

    [return: MarshalAs(UnmanagedType.U1)]
    bool UpdateAutoText(IAutoText pAutoText);

    [return: MarshalAs(UnmanagedType.U1)]
    bool TransformBBox(double w, double h, double hoffset,
                       double voffset);

    void Clear();

    IRichClipboard GetDocClipboard();

    IPath CreatePath();

    IPen CreatePen(double width);

    IBrush CreateBrush(brush_type type);

    ISolidBrush CreateSolidBrush(sx_color color);

    IDashStyle CreateDashStyle();

    IColorStops CreateColorStops();

    IFont CreateFontW(string family, uint weight,
                      [MarshalAs(UnmanagedType.U1)] bool italic, uint stretch);

    ITextStyle CreateTextStyle();

    IRichContent CreateRichContent(double w, double h);

    IObjectFinder CreateObjectFinder();

    IBitmap CreateSharedBitmap();

    /// <summary>
    /// There are three CreateSharedFont overloads: from font bytes in a stream, from a family name,
    /// or with no arguments. With the last one, the data goes in later through
    /// IFontStream.SetFontData.
    /// </summary>
    IFontStream CreateSharedFont(ISequentialStream pData,
                                 uint weight, [MarshalAs(UnmanagedType.U1)] bool italic,
                                 uint stretch);

    IFontStream CreateSharedFont(string family, uint weight,
                                 [MarshalAs(UnmanagedType.U1)] bool italic, uint stretch);

    IFontStream CreateSharedFont();
}

/// <summary>
/// Content has a setter, so the nested content can be replaced. GetContentTransformation fills a
/// matrix through ref.
/// </summary>
public interface IRichComposite : IRichObject {
    IRichContent Content {
        get;
        set;
    }

    GARRIMEX.NET.PDF.ICompositeImage PDFImage {
        get;
    }

    void GetContentTransformation(ref sx_matrix m);

    void SpliceTrunk(IObjectTrunk pTrunk);
}

/// <summary>
/// A group exposes both a child collection and a shape, and IRichCollection exposes a matching
/// Group property.
/// </summary>
public interface IRichGroup : IRichObject {
    IRichCollection Objects {
        get;
    }

    IShapeObject Shape {
        get;
    }
}

} // namespace GARRIMEX.NET.Content
