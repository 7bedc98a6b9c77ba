namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// PDF/A identification.
    /// </summary>
    public interface IPDFAIdentScheme : IScheme	// PDF/A Identification Schema, rdf:RDF/rdf:Description heirs, see ISO 16684-1:2012 C 2.2.26
    {
        string amd
        {
            set; get;
        }
        /// <summary>
        /// "A", "B" or "U" for PDF/A-1, and empty or "U" for parts 2 and 3.
        /// </summary>
        string conformance	// PDF/A 1 "A", "B" or "U", PDF/A 2 and 3 '' or "U"
        {
            set; get;
        }
        /// <summary>
        /// The PDF/A part number, from 1 to 3.
        /// </summary>
        uint part	// PDF/A 1 default 1, PDF/A 2 default 2, PDF/A 3 default 3
        {
            set; get;
        } // PDF/A which part this is compliant to
    }
}
