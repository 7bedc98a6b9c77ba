/*
 * XMP scheme describing a schema entry by its namespace URI, prefix and schema text. It has
 * containers for its properties and value types, each reached by a getter that takes a one-byte
 * reset flag.
 */
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XMP
{
    public interface IPDFASchemaScheme : IScheme	// PDF/A Schemas Schema, rdf:RDF/rdf:Description/pdfaExt:schema/rdf:Bag/rdf:li heirs, see ISO 16684-1:2012 A 6.6.5
    {
        string namespaceURI
        {
            set; get;
        }
        string prefix
        {
            set; get;
        }
        string schema
        {
            set; get;
        }

        IRdfContainer GetProperty([MarshalAs(UnmanagedType.U1)]bool reset);
        IRdfContainer GetValueType([MarshalAs(UnmanagedType.U1)]bool reset);
    }
}
