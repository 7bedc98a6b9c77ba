/*
 * XMP scheme describing one property entry through four settable strings: category, description,
 * name and value type.
 */
namespace GARRIMEX.NET.XMP
{
    public interface IPDFAPropScheme : IScheme// PDF/A Properties Schema, rdf:RDF/rdf:Description/pdfaExt:schema/pdfaSchema:property/rdf:Seq/rdf:li heirs, see ISO 16684-1:2012 A 6.6.5
    {
        string category
        {
            set; get;
        }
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
