/*
 * XMP scheme describing a value type by description, namespace URI, prefix and type name. It has a
 * container of fields reached through GetField with a one-byte reset flag.
 */
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XMP
{
    public interface IPDFAValTypeScheme : IScheme	// PDF/A Value Types Schema, rdf:RDF/rdf:Description/pdfaExt:valueType/rdf:Bag/rdf:li heirs, see ISO 16684-1:2012 A 6.6.5
    {
        string description
        {
            set; get;
        }
        string namespaceURI
        {
            set; get;
        }
        string prefix
        {
            set; get;
        }
        string type
        {
            set; get;
        }
        IRdfContainer GetField([MarshalAs(UnmanagedType.U1)]bool reset);
    }
}
