namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// Zero is unknown; the other values are Bag, Seq and Alt.
    /// </summary>
    public enum rdf_cont_type
    {
	rdf_cont_type_unk = 0,
	rdf_cont_type_bag = 1,
	rdf_cont_type_seq = 2,
	rdf_cont_type_alt = 3
    };

    /// <summary>
    /// The profiles build on each other: min, then pdf, then the PDF/A profiles.
    /// </summary>
    public enum xmp_profile
    {
        xmp_profile_min = 1, // minimal set of Dublin Core and XMP Schemas packets composed of 'dc' and 'xmp' prefixes
        xmp_profile_pdf = 2, // minimal + Adobe PDF packet
        xmp_profile_pdfa1 = 11, // for PDF version 1.4 and above, include min and pdf packets (with some mandatory items) + Media Management (xmpMM) packet
        xmp_profile_pdfa3 = 13
    };

    /// <summary>
    /// Value ranges: 0 to 4 are core schemes, 10 to 12 are PDF, 20s are PDF/A, 30s are invoice
    /// schemes, and 100 and up are nested sub schemes.
    /// </summary>
    public enum xmp_scheme
    {
	    xmp_scheme_custom = 0,
	    xmp_scheme_dublin_core = 1,
	    xmp_scheme_xmp_basic = 2,
	    xmp_scheme_xmp_mm = 3,
	    xmp_scheme_xmp_rm = 4, // deprecated
	    xmp_scheme_adobe_pdf = 10,
	    xmp_scheme_photoshop = 11,
	    xmp_scheme_pdf_ext = 12,	// GARRIMEX extension
	    xmp_scheme_pdfa_ident = 20,
	    xmp_scheme_pdfa_ext = 21,
        xmp_scheme_zugferd = 30,
        xmp_scheme_zugferd2 = 31,
        xmp_scheme_factur_x = 32,
	    xmp_scheme_subscheme = 100,
	    xmp_scheme_pdfa_prop = 101,
	    xmp_scheme_pdfa_schema = 102,
	    xmp_scheme_pdfa_valtype = 103,
	    xmp_scheme_pdfa_field = 104,
        xmp_scheme_stevt = 105
    };

    /// <summary>
    /// Only xmp_status_xmp means success; 1 to 4 are failure stages in parse order.
    /// </summary>
    public enum xmp_status
    {
        xmp_status_not_xml = 1,  // bad xml or not xml at all
        xmp_status_no_meta = 2,  // can't find x:xmpmeta wrapper
        xmp_status_not_rdf = 3,  // can't find rfd:RDF
        xmp_status_not_xmp = 4,  // can't find neither alien nor known schemes
        xmp_status_xmp = 5
    };
}
