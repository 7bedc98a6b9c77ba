namespace GARRIMEX.NET.PDF
{
    /// <summary>
    /// A view of 3D content. It has a title and ident, a camera kept as a matrix and a distance,
    /// and three child collections: measures, cross sections and nodes. Each collection is reached
    /// through a GetNext, Add and Remove trio. Because the view is IDisposable, callers should
    /// dispose each view they obtain.
    /// </summary>
    public interface I3DView : System.IDisposable
    {
        string Title { get; set; }
        string Ident { get; set; }
        
        /// <summary>
        /// The matrix comes back through the ref argument, with a separate bool result. Since C#
        /// requires a ref argument to be definitely assigned, callers must initialize the
        /// sx_3d_matrix before the call.
        /// </summary>
        bool GetCameraMatrix(ref sx_3d_matrix m);
        void SetCameraMatrix(sx_3d_matrix m);
        
        bool GetCameraDistance(ref double d);
        void SetCameraDistance(double d, bool clear);
        
        ICompositeImage GetOverlay();
        void SetOverlay(ICompositeImage image);
        I3DBackground GetBackground();
        I3DRendering GetRendering();
        I3DLightingScheme GetLightingScheme();
        
        /// <summary>
        /// Each child collection is walked by passing the element returned last back into GetNext.
        /// Add hands back the element it created, and Remove takes an element object rather than an
        /// index.
        /// </summary>
        I3DMeasure GetNextMeasure(I3DMeasure pMeasure);
        I3DMeasure AddMeasure();
        void RemoveMeasure(I3DMeasure pMeasure);

        I3DCrossSection GetNextCrossSection(I3DCrossSection pCrossSection);
        I3DCrossSection AddCrossSection();
        void RemoveCrossSection(I3DCrossSection pCrossSection);

        I3DNode GetNextNode(I3DNode pNode);
        I3DNode AddNode();
        void RemoveNode(I3DNode pNode);

        bool RestoreNodes {get; set;}
    }  // I3DView

    /// <summary>
    /// A go-to action can name its target by a string (NamedDest) or hold an IDest object. Dest has
    /// no setter, so code that needs a fresh destination object goes through ResetDest, which
    /// returns the IDest to fill in.
    /// </summary>
    public interface IActionGoTo : IPDFAction
    {
        string NamedDest { get; set; }
        IDest Dest { get; }

        IDest ResetDest();
    }  // IActionGoTo

    public interface IActionGoTo3DView : IPDFAction
    {
        I3DArtwork Artwork {get; set;}
        I3DView View { get; set; }
        e3d_view_pos ViewPos { get; set; }
    }  // IActionGoTo3DView

    public interface IActionGoToDocPart : IPDFAction
    {
        IDocPart DocPart {get; set;}
    }  // IActionGoToDocPart
    /// <summary>
    /// Because this interface extends IActionGoToRemote, it also carries FileRef, NewWindow,
    /// NamedDest and Dest. GetRelationship takes the same bCreate flag that GetPrivateProps,
    /// GetAttestation and GetDocParts take elsewhere in this namespace.
    /// </summary>
    public interface IActionGoToEmbedded : IActionGoToRemote
    {
        IEmbRelationship GetRelationship(bool bCreate);
    }  // IActionGoToEmbedded

    public interface IActionGoToRemote : IActionGoTo
    {
        IFileRef FileRef { get; set; }
        bool NewWindow { get; set; }
    }  // IActionGoToRemote

    public interface IActionGoToThread : IPDFAction
    {
        IFileRef FileRef { get; set; }

        IArticlePage Page {get; set;}
    }  // IActionGoToThread

    public interface IActionGoToURI : IPDFAction
    {
        string URI {get; set;}
        bool IsMap {get; set;}
    }  // IActionGoToURI

    /// <summary>
    /// Hide targets sit in one indexed list of Count entries. They are added either as full field
    /// names or as annotation objects, and read back by index through GetField or GetAnnot. Remove
    /// also works by index.
    /// </summary>
    public interface IActionHide : IPDFAction
    {
        bool Hide { get; set; }
        uint Count {get;}

        string GetField(uint uIndex);
        IAnnot GetAnnot(uint uIndex);

        void AddField(string sFullName);

        void AddAnnot(IAnnot pAnnot);
        void Remove(uint uIndex);
    }  // IActionHide

    public interface IActionImportForm : IPDFAction
    {
        IFileRef FileRef { get; set; }
    }  // IActionImportForm

    public interface IActionJScript : IPDFAction 
    {
        string JScript { get; set; }
    }  // IActionJScript

    public interface IActionLaunch : IPDFAction
    {
        IFileRef FileRef { get; set; }
        bool NewWindow { get; set; }

        string WinAppPath { get; set; }
        string WinAppDefDir { get; set; }
        string WinAppParams { get; set; }
        bool WinAppPrint { get; set; }
    }  // IActionLaunch

    /// <summary>
    /// States are read and written per ILayer object, while enumeration (GetLayer) and removal go
    /// through a uint index bounded by Count.
    /// </summary>
    public interface IActionLayerState : IPDFAction
    {
        bool RadioButtonMode { get; set; }
        uint Count {get;}

        ILayer GetLayer(uint uIndex);
        layer_state GetState(ILayer pLayer);

        void SetState(ILayer pLayer, layer_state st);
        void Remove(uint uIndex);
    }  // IActionLayerState

    public interface IActionNamed : IPDFAction 
    {
        string Name { get; set; }
    }  // IActionNamed

    public interface IActionPlayMovie : IPDFAction
    {
        IAnnot Annot { get; set; }
        string AnnotTitle { get; set; }
        movie_operation Operation { get; set; }
    }  // IActionPlayMovie

    /// <summary>
    /// SoundStream has no setter, so the sound data is supplied by working on the returned
    /// ISoundStream rather than by assigning a new stream.
    /// </summary>
    public interface IActionPlaySound : IPDFAction
    {
        ISoundStream SoundStream { get; }
        double Volume { get; set; }
        bool Synchronous { get; set; }
        bool Repeat { get; set; }
        bool Mix { get; set; }
    }  // IActionPlaySound

    public interface IActionRendition : IPDFAction
    {
        rendition_op Operation { get; set; }
        string JScript { get; set; }

        /// <summary>
        /// The rendition is fetched through two flags, bCreate and bMulti, instead of through a
        /// property, unlike the other action interfaces here.
        /// </summary>
        IMediaRendition GetRendition(bool bCreate, bool bMulti);
    }  // IActionRendition

    public interface IActionResetForm : IPDFAction
    {
        IFieldsList FieldsList { get; }
        bool ExcludeFields { get; set; }
    }  // IActionResetForm

    public interface IActionSubmitForm : IPDFAction
    {
        IFileRef FileRef {get; set;}
        submit_format Format {get; set;}
        uint Options {get; set;}

        IFieldsList FieldsList {get;}
    }  // IActionSubmitForm

    public interface IActionTransition : IPDFAction
    {
        IPageTransition Transition {get;}
    }  // IActionTransition

    /// <summary>
    /// This is the common base for annotations; interfaces such as IAttachment, ICaret and ICircle
    /// extend it through IMarkupAnnot. Type and Markup let a caller check which derived interface
    /// applies before casting.
    /// </summary>
    public interface IAnnot : System.IDisposable
    {
        annot_type Type { get; }
        bool Markup { get; }
        string Description {get; set;}
        string Ident {get; set;}
        uint Flags {get; set;}
        double Opacity {get; set;}
        ILayer Layer {get; set;}
        uint LSID {get; set;}
        IAssociatedFiles AssocFiles {get;}

        /// <summary>
        /// The rectangle is returned through a ref RectangleF along with a bool result, so the
        /// caller supplies an assigned box. TransformRectArea takes a matrix rather than a new
        /// rectangle, unlike SetRectArea.
        /// </summary>
        bool GetRectArea(ref System.Drawing.RectangleF box);
        void SetRectArea(System.Drawing.RectangleF box);
        void TransformRectArea(sx_matrix m);

        bool GetModDate(ref System.DateTime time);
        void SetModDate(System.DateTime time);

        /// <summary>
        /// The appearance is an ICompositeImage, the same type that IDocResources creates and that
        /// I3DView uses as its overlay. bAdjustAnnotSize is passed along with it.
        /// </summary>
        void SetAppearance(ICompositeImage image , bool bAdjustAnnotSize);
        ICompositeImage GetAppearance();

        /// <summary>
        /// Actions are kept per pdf_event, so each event value yields its own IPDFActions
        /// collection.
        /// </summary>
        IPDFActions GetEventActions(pdf_event evn);
    }  // IAnnot

    public interface IAnnotDesign : System.IDisposable
    {
        IFont TextFont {get; set;}
        uint TextSize {get; set;}
        sx_color GetTextColor();
        void SetTextColor(sx_color c);
        sx_color GetBackColor();
        void SetBackColor(sx_color c);

        double BorderWidth {get; set;}
        border_style BorderStyle {get; set;}
        sx_color GetBorderColor();
        void SetBorderColor(sx_color c);

        sx_rotation_angle Rotation {get; set;}
        IIconProperties IconProperties {get;}
        link_highlight Highlight {get; set;}

        string GetLabel(annot_state st);
        void SetLabel(string sLabel, annot_state st);
        IImageObject GetIcon(annot_state st);
        void SetIcon(IImageObject pIcon, annot_state st);
    }  // IAnnotDesign

    /// <summary>
    /// This is the ordered annotation list. Every Insert, InsertNew, InsertNewWidget and Move
    /// overload comes in a form that takes pBeforeAnnot to place the item ahead of a given
    /// annotation, and a form without it. FindItem has a similar pair that adds a starting
    /// annotation to the point and mask.
    /// </summary>
    public interface IAnnots
    {
        uint Count { get; }
        IReplies Replies { get; }
        IAnnot Item(uint uIndex);

        IAnnot FindItem(System.Drawing.PointF p, uint mask, IAnnot pFromAnnot);
        IAnnot FindItem(System.Drawing.PointF p, uint mask);

        IAnnot InsertNew(annot_type Type, IAnnot pBeforeAnnot);
        IAnnot InsertNew(annot_type Type);
        IWidget InsertNewWidget(IFormField pField, IAnnot pBeforeAnnot);
        IWidget InsertNewWidget(IFormField pField);
        void Insert(IAnnot pAnnot, IAnnot pBeforeAnnot);
        void Insert(IAnnot pAnnot);

        void Move(IAnnot pAnnot, IAnnot pBeforeAnnot);
        void Move(IAnnot pAnnot);
        void Remove(IAnnot pAnnot);
        /// <summary>
        /// RemoveAll takes the same kind of uint mask as FindItem rather than a list of
        /// annotations.
        /// </summary>
        void RemoveAll(uint mask);

        IAnnot Copy(IAnnot pAnnot, IAnnot pBeforeAnnot);
        /// <summary>
        /// Copying a widget also takes an IFormField, matching InsertNewWidget, which creates a
        /// widget for a given field.
        /// </summary>
        IWidget CopyWidget(IWidget pWidget, IFormField pField, IAnnot pBeforeAnnot);

        void ResetPopup(IAnnot pMarkupAnnot, bool bClear);
        uint IndexOf(IAnnot pAnnot);
    }  // IAnnots

    /// <summary>
    /// An article is an ordered sequence of article pages, each tied to an IPage. Insert and Move
    /// take a target index uTo, Remove takes an index, and IndexOf maps a page object back to its
    /// position.
    /// </summary>
    public interface IArticle : System.IDisposable
    {
        IArticleProperties Properties { get; }
        uint Count { get; }
        IArticlePage Item(uint idx);

        IArticlePage Add(IPage pPage);
        IArticlePage Insert(IPage pPage, uint uTo);
        void Move(uint uFrom, uint uTo);
        void Remove(uint idx);
        uint IndexOf(IArticlePage pPage);
    }  // IArticle

    /// <summary>
    /// Each article page links back to both its IPage and its IArticle. Its crop box is read
    /// through a ref RectangleF with no bool result, unlike IAnnot.GetRectArea.
    /// </summary>
    public interface IArticlePage : System.IDisposable
    {
        IPage Page {get;}
        IArticle Article {get;}
        void GetCropBox(ref System.Drawing.RectangleF box);
        void SetCropBox(System.Drawing.RectangleF box);
    }  // IArticlePage

    /// <summary>
    /// Property names are enumerated by index up to PropCount, and values are then read and written
    /// by name through GetPropW and SetPropW.
    /// </summary>
    public interface IArticleProperties
    {
        uint PropCount { get; }
        string GetPropName(uint idx);
        string GetPropW(string sName);
        void SetPropW(string sName, string sValue);
        void GetCDate(ref System.DateTime tm);
        void GetMDate(ref System.DateTime tm);
    }  // IArticleProperties

    public interface IArticles
    {
        uint Count {get;}
        IArticle Item(uint idx);

        IArticle Add(string sTitle);

        void Remove(uint idx);
    }  // IArticles

    /// <summary>
    /// Each associated file is added together with an association string. Files are read back and
    /// removed by index.
    /// </summary>
    public interface IAssociatedFiles
    {
        uint Count {get;}
        IFileRef Get(uint idx);

        void Add(IFileRef pFile, string sAssoc);

        void Remove(uint idx);
    }  // IAssociatedFiles

    public interface IAttachment : IMarkupAnnot
    {
        attachment_icon Icon {get; set;}
        string Name {get; set;}
        IFileRef FileRef {get; set;}

        void ResetAppearance();
    }  // IAttachment

    /// <summary>
    /// Format has no setter, so a barcode image keeps the format it was created with, while size,
    /// resolution, spacing, ECC and caption can be changed.
    /// </summary>
    public interface IBarcodeImage : System.IDisposable
    {
        GARRIMEX.NET.Barcode.barcode_format Format { get; }
        double Resolution { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        uint XDistance { get; set; }
        uint YDistance { get; set; }
        uint ECC { get; set; }
        string Caption { get; set; }
    }  // IBarcodeImage

    /// <summary>
    /// Fields are visited with First and then repeated calls to Next, each passing the field
    /// returned before. Insert comes with and without a field to place the new entry before.
    /// </summary>
    public interface ICalculationOrder
    {
        IFormField First();
        IFormField Next(IFormField pPrev);

        void Insert(IFormField pField);
        void Insert(IFormField pField, IFormField pBefore);
        void Remove(IFormField pField);
    }  // ICalculationOrder

    /// <summary>
    /// The four margins come back through ref doubles, so all four arguments must be assigned
    /// variables. CaretSymbol has no setter; the symbol is changed through Reset, which also takes
    /// a region and a side flag.
    /// </summary>
    public interface ICaret : IMarkupAnnot
    {
        void GetMargins(ref double dLeft, ref double dTop, ref double dRight, ref double dBottom);
        void SetMargins(double dLeft, double dTop, double dRight, double dBottom);
        caret_symbol CaretSymbol {get;}

        void Reset(GARRIMEX.NET.Graphics.IRegion pReg, caret_symbol eSymbol, bool bLeftSide);
    }  // ICaret

    /// <summary>
    /// The border, effect and fill members are plain properties, while margins use the
    /// four-ref-double pattern shared with ICaret. ResetAppearance takes no arguments.
    /// </summary>
    public interface ICircle : IMarkupAnnot
    {
        double BorderWidth {get; set;}
        border_style BorderStyle {get; set;}
        border_effect BorderEffect {get; set;}
        double BorderEffectIntensity {get; set;}
        sx_color FillColor {get; set;}

        void GetMargins(ref double dLeft, ref double dTop, ref double dRight, ref double dBottom);
        void SetMargins(double dLeft, double dTop, double dRight, double dBottom);

        void ResetAppearance();
    }  // ICircle

    /// <summary>
    /// A composite image places its content through a bounding box and an sx_matrix. CalcMatrix
    /// fills a ref matrix from zoom, rotation, x and y offsets and DPI. Rendering has two routes:
    /// StartDraw into a drawing context, or CopyToBitmap with a background colour.
    /// </summary>
    public interface ICompositeImage : IImageObject
    {
        bool GetBBox(ref System.Drawing.RectangleF box);
        void SetBBox(System.Drawing.RectangleF box);
        void GetMatrix(ref sx_matrix m);
        void SetMatrix(sx_matrix m);
        void CalcMatrix(ref sx_matrix m, double dZoom, sx_rotation_angle angle, 
                        double dx, double dy, uint uDPI);

        bool StartDraw(GARRIMEX.NET.Graphics.IDrawingContext ctx, sx_matrix pTransform, uint flags);
        GARRIMEX.NET.Graphics.IBitmapData CopyToBitmap(sx_color_i_rgba backColor, sx_matrix pTransform, uint flags);

        ICompositeImage Clone(uint opt);

        bool UpdateAutoText(uint PageIndex, GARRIMEX.NET.Content.IAutoText pAutoText);
        GARRIMEX.NET.Content.IRichContent GetRichContent(uint opt);

        void VectorizeText(uint fonts, IFont pFont);

        IRawProps GetPrivateProps(string Name, bool bCreate);
        void SetContainerLSID(uint id);
    }  // ICompositeImage

    /// <summary>
    /// One event is handed to ICustomSecurity.OnEvent. It carries the event type, property pairs,
    /// decrypted and encrypted data streams, and the object and generation numbers that PDF uses to
    /// identify an indirect object.
    /// </summary>
    public interface ICryptoEvent 
    {
        crypto_event Type { get; }

        IRawProps CryptoProps { get; } // name/value pairs
        ISequentialStream DecData { get; }
        ISequentialStream EncData { get; }
        uint ObjNum { get; }
        uint ObjGen { get; }
    }  // ICryptoEvent

    /// <summary>
    /// A custom security handler implements this interface and is installed through
    /// IDocSecurity.SetCustomSecurity. Every crypto event reaches it through the single OnEvent
    /// call.
    /// </summary>
    public interface ICustomSecurity
    {
		bool OnEvent(ICryptoEvent pEvent);
    }  // ICustomSecurity

    /// <summary>
    /// The target page can be given as an IPage or as a PageIndex. A logical structure target can
    /// be given as an ILogObject or by its ident. The offsets travel as one group of four doubles
    /// plus an as_is value.
    /// </summary>
    public interface IDest : System.IDisposable
    {
        IPage Page { get; set; }
        uint PageIndex { get; set; }
        ILogObject LogStructItem { get; set; }
        string LogStructIdent { get; set; }
        DestDisplay DestDisplay { get; set; }
        double Zoom { get; set; }

        /// <summary>
        /// All five arguments are ref, so callers pass assigned variables for the offsets and for
        /// as_is together.
        /// </summary>
        void GetOffsets(ref double left, ref double top, ref double right, ref double bottom, ref uint as_is);
        void SetOffsets(double left, double top, double right, double bottom, uint as_is);

        bool ValidTarget();
    }  // IDest

    /// <summary>
    /// Document parts form a tree: each part has a Level, a Parent and indexed sub parts that can
    /// be added, inserted at uTo, or removed singly or all at once.
    /// </summary>
    public interface IDocPart : System.IDisposable
    {
        uint Level {get;}
        IDocPart Parent {get;}
        IAssociatedFiles AssocFiles {get;}
        IPage StartPage {get; set;}
        IPage EndPage {get; set;}

        uint SubParts {get;}
        IDocPart GetSubPart(uint uIndex);
        IDocPart AddSubPart();
        IDocPart InsertSubPart(uint uTo);
        void RemoveSubPart(uint uIndex);
        void RemoveAllSubParts();

        IRawProps GetPrivateProps(bool bCreate);

        IPartDocument CreatePartDocument(IDocument pDoc);
    }  // IDocPart

    /// <summary>
    /// The root of the part tree is obtained through GetRoot with a bCreate flag, and a display
    /// name can be stored for each uint level.
    /// </summary>
    public interface IDocParts
    {
        uint RecordLevel {get; set;}
        string GetLevelName(uint level);
        void SetLevelName(uint level, string name);

        IDocPart GetRoot(bool bCreate);
    }  // IDocParts

    /// <summary>
    /// This interface is the document-wide hub for identity, format versions, security, actions,
    /// properties, metadata, signatures and save options. Metadata can be read and written either
    /// through a stream or as a string.
    /// </summary>
    public interface IDocProperties
    {
        string ID1 { get; set; }
        string ID2 { get; set; }
        IDocSecurity Security {get;}
        string FormatVersion { get; set; }
        bool Linearized { get; }
        /// <summary>
        /// Extension format versions and levels are keyed by a developer name string, and one
        /// SetExtFormat call sets the base version and level together.
        /// </summary>
        string GetExtFormatVersion(string szDevName);
        uint GetExtFormatLevel(string szDevName);
        void SetExtFormat(string szDevName, string szBaseVersion, uint uLevel);
        uint RevisionsCount {get;}
        uint CurrentRevision {get;}

        IDest OpenDest {get;}
        IPDFAction OpenAction {get;}
        IPDFAction SetOpenAction(pdf_action act);
        IPDFActions GetEventActions(pdf_event evn);

        uint PropCount {get;}
        string GetPropName(uint uIndex);
        string GetPropW(string szName);
        void SetPropW(string szName, string szValue);

        System.DateTime GetCDate();
        System.DateTime GetMDate();

        void GetMetadata(ISequentialStream pStream);
        string GetMetadata();
        void SetMetadata(ISequentialStream pStream);
        void SetMetadata(string szMetadata);

        IRawProps GetPrivateProps(string Name, bool bCreate);

        IViewerOptions ViewerOptions {get;}
        ILogicalStructure LogicalStructure {get;}
        IAssociatedFiles AssocFiles {get;}
        IDocReqs DocReqs {get;}
        IDocScripts Scripts {get;}
        string URIBase {get; set;}

        xfa_status GetXFAStatus();
        ISignatures GetSignatures();
        /// <summary>
        /// Permissions are keyed by name. One SetPermissions overload assigns an existing
        /// ISignature, and the other takes only the name and returns an ISignature.
        /// </summary>
        ISignature GetPermissions(string sName);
        void SetPermissions(string sName, ISignature pPerms);
        ISignature SetPermissions(string sName);
        IRawProps GetAttestation(bool bCreate);
        IDocParts GetDocParts(bool bCreate);

        IFormData GetFormDataProvider();

        bool Modified {get;}
        ISaveOptions SaveOptions { get; }
        bool Metadata { get; }
    }  // IDocProperties

    public interface IDocReq : System.IDisposable
    {
        string Type {get;}
        string FormatVersion { get; set; }
        string GetExtFormatVersion(string szDevName);
        uint GetExtFormatLevel(string szDevName);
        void SetExtFormat(string szDevName, string szBaseVersion, uint uLevel);
        uint Penalty {get; set;}

        IRawProps GetAltReq(bool bReset, bool bDict);
        IRawProps GetEncTemplate(bool bReset);
        IRawProps GetSignTemplate(bool bReset); // Resets Signature template if true
    }  // IDocReq
    
    /// <summary>
    /// Find maps a requirement type string to a uint index. Item and Remove both use that index.
    /// </summary>
    public interface IDocReqs
    {
        uint Count {get;}
        IDocReq Item(uint ind);
        uint Find(string sType);

        IDocReq Add(string sType);
        void Remove(uint ind);
    }  // IDocReqs

    /// <summary>
    /// This is the factory for shared resources: images, fonts and file references. Each Add method
    /// returns the created object, for example an ICompositeImage that can be passed to
    /// IAnnot.SetAppearance or I3DView.SetOverlay.
    /// </summary>
    public interface IDocResources
    {
        IRasterOptions NewImages {get;}
        bool ShareNewImages {get; set;}

        IRasterImage AddRasterImage(GARRIMEX.NET.Graphics.IBitmapData pBitmap, Filter Compression, uint JpegQuality);
        IRasterImage AddJpegImage(ISequentialStream pJpeg);
        /// <summary>
        /// Composite images can wrap a raster image, with or without a DPI value, or start empty
        /// with a given width and height.
        /// </summary>
        ICompositeImage AddCompositeImage(IRasterImage pImage, uint DPI);
        ICompositeImage AddCompositeImage(IRasterImage pImage);
        ICompositeImage AddCompositeImage(double width, double height);
        ICompositeImage AddImagePage(IImageDocument pDoc, uint uPageIndex, Filter Compression, uint JpegQuality);
        IImages GetImages(bool bAnnots);
        ICompositeImage AddTextBox(GARRIMEX.NET.XHTML.ITextBox pTB, double w, double h, bool wrap);
        ICompositeImage AddTextPage(ITextDocument pDoc, uint uPageIndex);
        ICompositeImage AddSerializedInk(GARRIMEX.NET.Graphics.IInkImage pInk, uint options);
        ICompositeImage AddSerializedInk(ISequentialStream pISF, uint options);
        /// <summary>
        /// A GDI metafile can come either from a handle (IntPtr) or from a stream. Both forms take
        /// DPI and options.
        /// </summary>
        ICompositeImage AddGdiMetafile(System.IntPtr hemf, uint DPI, uint options);
        ICompositeImage AddGdiMetafile(ISequentialStream pMetafile, uint DPI, uint options);
        ICompositeImage AddSvgFragment(ISequentialStream pStream, uint DPI, double w, double h, uint options, ILoadProvider pProv);
        ICompositeImage AddMathML(ISequentialStream pStream, uint options);
        ICompositeImage AddDxfImage(ISequentialStream pStream, uint options);

        bool EmbedAllFonts(bool bEmbWinStd);
        bool CompactAllFonts();
        IFont AddFont(string FontFamily, uint weight, uint style, uint stretch, bool bComp);
        IFont AddCustomFont(ISequentialStream pStream, bool bComp);
        IFonts GetFonts(bool bAnnots);

        IFileRef AddFileRef();
        IDocSecStore GetDSS();
    }  // IDocResources

    /// <summary>
    /// Scripts are keyed by string ID. To enumerate them, call GetID for each index below Count and
    /// then Get by that ID. Add returns the IActionJScript to fill in.
    /// </summary>
    public interface IDocScripts
    {
        uint Count {get;}
        string GetID(uint ind);
        IActionJScript Get(string sID);
        IActionJScript Add(string sID); // sID - script name
        void Remove(string sID);
    }  // IDocScripts

    public interface IDocSecStore : System.IDisposable
    {
        IStreams Certs {get;} // DER-encoded X.509 certificates, sequential streams
        IStreams OCSPs {get;} // DER-encoded OCSP responses, sequential streams
        IStreams CRLs {get;} // DER-encoded CRLs, sequential streams
        /// <summary>
        /// Validation-related entries are walked by passing the previous entry back into
        /// GetNextVRI, the same pattern I3DView uses.
        /// </summary>
        IValRelInfo GetNextVRI(IValRelInfo pPrev);
    }  // IDocSecStore

    public interface IDocSecurity
    {
        doc_security Security {get;}
        IStandardSecurity StandardSecurity {get;}
        string HandlerName {get;}
        string HandlerFormat {get;}
        void ChangeSecurity(doc_security Sec);
        void SetCustomSecurity(ICustomSecurity pSecHandler);
    }  // IDocSecurity

    /// <summary>
    /// A document is loaded from a stream, a file or a file copy, and saved as a whole or as a
    /// revision, either to a stream or to a file. The combine members form a bracketed sequence:
    /// StartCombine with a source document, then CombinePage or CombineAllPages, then EndCombine.
    /// </summary>
    public interface IDocument : IBaseDocument
    {
        string FilePath {get;}
        IDocProperties Properties {get;}
        IPages Pages {get;}
        IOutlineItem Outline {get;}
        INamedDests NamedDests {get;}
        IFormFields FormFields {get;}
        ILayers Layers {get;}
        IEmbeddedFiles Files {get;}
        IDocResources Resources {get;}
        IArticles Articles {get;}
        IOptimizer Optimizer {get;}

        void OpenStream(ISequentialStream pStream);
        void OpenFile(string sFilePath, uint MaxCache);
        void OpenFileCopy(string sFilePath, uint MaxCache);
        ulong OpenLinearizedPart(ISequentialStream pStream, uint options);

        void SelectRevision(uint nRevIndex);
        ulong SaveAsStream(ISequentialStream pStream);
        void SaveAsFile(string sFilePath);

        bool CanSaveRevision();
        ulong SaveRevisionAsStream(ISequentialStream pStream);
        void SaveRevisionAsFile(string sFilePath);

        void StartCombine(IBaseDocument pSourceDoc, uint CombineOptions);
        void CombinePage(uint uFrom, uint uTo, uint CombineOptions);
        void CombineAllPages(uint uTo, uint CombineOptions);
        void EndCombine();
        IPortfolio GetPortfolio(bool bCreate);
        void ClearPortfolio();

        IOutlineItem FindOutlineItem(uint page);

        void ConformToPDFA(pdfa version, uint opt, IStatusPDFA pStat);
        void ConformToPDFA(pdfa version, uint opt);
    }  // IDocument

    /// <summary>
    /// The attached page and the attached annotation are each set as a string plus an index. Each
    /// is read back both as a uint index and as a string. GetRelationship lets relationships nest.
    /// </summary>
    public interface IEmbRelationship : System.IDisposable
    {
        bool Child {get; set;}
        string EmbFileID { get; set; }
        uint AttPageIndex {get;}
        string AttPage {get;} // destination name or uint string
        void SetAttPage(string sDestName, uint idx);
        uint AttAnnotIndex { get; }
        string AttAnnot { get; }
        void SetAttAnnot(string sIdent, uint idx);

        IEmbRelationship GetRelationship(bool bCreate);
    }  // IEmbRelationship

    /// <summary>
    /// Embedded files are keyed by string ID. They are enumerated through GetID by index and then
    /// fetched, added or removed by ID.
    /// </summary>
    public interface IEmbeddedFiles
    {
        uint Count { get; }
        string GetID(uint uIndex);
        IFileRef Get(string sID);

        IFileRef Add(string sID);

        void Remove(string sID);
    }  // IEmbeddedFiles

    /// <summary>
    /// Buttons are addressed by a uint index bounded by Buttons. Each button has a current state, a
    /// default state (the ByDef pair) and a name, with bExpName choosing which name is read or
    /// written.
    /// </summary>
    public interface IFieldButton : IFormField
    {
        button_type ButtonType {get; set;}
        bool RadioNoToggle {get; set;}
        bool RadioGroup {get; set;}
        uint Buttons { get; }

        bool GetButtonState(uint uBut);
        void SetButtonState(uint uBut, bool bCheck);
        bool GetButtonStateByDef(uint uBut);
        void SetButtonStateByDef(uint uBut, bool bCheck);
        string GetButtonName(uint uBut, bool bExpName);
        void SetButtonName(uint uBut, string sName, bool bExpName);
    }  // IFieldButton
}
