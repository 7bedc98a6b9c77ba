namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// Accessors for the properties of the pdf namespace.
    /// </summary>
    public interface IAdobePDFScheme : IScheme	// Adobe PDF XMP Schema, pdf namespace, see http://wwx.adobe.com/devnet/xmp/pdf/pdf_schema.html
    {
        string Keywords
        {
            set; get;
        }
        string PDFVersion
        {
            set; get;
        }
        string Producer
        {
            set; get;
        }
        /// <summary>
        /// Besides True, False and Unknown, any other string is stored as a user value.
        /// </summary>
        string Trapped	// "True", "False" or "Unknown"; Could also be a user defined value (for a value other than True, False or Unknown)
        {
            set; get;
        }
    }
}
