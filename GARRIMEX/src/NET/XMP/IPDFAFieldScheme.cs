namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// One field of a PDF/A value type.
    /// </summary>
    public interface IPDFAFieldScheme : IScheme	// PDF/A Schema Fields schema, rdf:RDF/rdf:Description/pdfaExt:field/rdf:Bag/rdf:li heirs, see ISO 16684-1:2012 A 6.6.5
    {
        string description
        {
            set; get;
        }
        string name
        {
            set; get;
        }
        string valueType
        {
            set; get;
        }
    }
}
