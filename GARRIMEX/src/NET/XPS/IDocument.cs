using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XPS
{
    /// <summary>
    /// XPS document with pages, combining and compaction.
    /// </summary>
    public interface IDocument: IBaseDocument
    {
        INamedDests NamedDests { get; }		// named [URI] destinations in the document
        GARRIMEX.NET.XPS.ISignatureSpots SignatureSpots { get;  }
        uint Count { get; }
        IDocStructure GetStructure([MarshalAs(UnmanagedType.U1)]bool bCreate);					// read/write Package/Markup/Outline.fdx (overwrite any), NULL on error
        /// <summary>
        /// Pages reload after a save or print, so do not keep IPage references across those calls.
        /// </summary>
        IPage Item(uint uIndex);				// returns page as IXPSPage interface, pages are reloaded after each save/write/print operation; NULL on error
        IPage AddPage();					// new empty page of current page width (unless changed) and height of the last page; NULL on error or if documnet datasource is a stream and there is no more room for a new page (and compacting (see Compact method) isn't set).
        /// <summary>
        /// Passing uint.MaxValue appends the page, like AddPage.
        /// </summary>
        IPage InsertPage(uint uTo);			// insert new empty page BEFORE the page with a given index, adds new page if uTo == uint.MaxValue (the same as AddPage); NULL on error

        void MovePage(uint uFrom, uint uTo);		// move page and all links named 'src=page/...'
        void RemovePage(uint uIndex);			// remove page and all links named 'src=page/...'

        /// <summary>
        /// uint.MaxValue means the page is not in this document.
        /// </summary>
        uint IndexOfPage(IPage pPage);		// returns index of the page, uint.MaxValue - error

        // uOptions - 0 for page reference, for other and common options see above
        // uReserved must be uint.MaxValue now (there is a feature to compose and pass a special collection of difference with the page, otherwise the whole page is copied)
        IPage CopyPage(GARRIMEX.NET.PDF.IPage pPage, uint uTo, uint uReserved);
        IPage CopyPage(IPage pPage, uint uTo, uint uReserved);

        // copy all pages of the document to a bitmap un-normalized (e.g. as displayed) with given DPI and background
        // additional options (page start, end, flags like): mknote_annots, mknote_marks, mknote_anchors, mknote_all, mknote_print_only, mknote_screen_only to render only matching marknotes, 0 to render no marknotes
        GARRIMEX.NET.Graphics.IBitmapData CopyToBitmap(sx_color_i_rgba back, uint uDPI, uint opt, uint start, uint end);	// NULL on error

        void Compact();						// delete removed and currently unused resources (page resources are never deleted until a newer version (which differs from the old one) of the page is added to the document); as method, callback or function
        /// <summary>
        /// Sets how many pages trigger an automatic Compact.
        /// </summary>
        void SetAutoCompact(uint uNumDeployedPages);				// now much pages of original document set to deploy the pages automatically

        // Combine ... / Compact uAutoCompactionMax - max increment of File size to automatically run Compact; could be 0 for compacting after each combination
        // CombineOptions = 0 or combine_font_cache, see IPages::CopyPage
        // Start - for a large document it could be good idea to start new combining process from document which will be safed to a new file -> avoid large files with many fonts
        void StartCombine(IBaseDocument pSourceDoc, uint CombineOptions);			// pDocs with pages to be combined
        void CombinePage(uint uFrom, uint uTo, uint CombineOptions);
        void CombineAllPages(uint uTo, uint CombineOptions);
        void EndCombine();							// stop combining process, all pages are saved if uTo < Count
    }
}
