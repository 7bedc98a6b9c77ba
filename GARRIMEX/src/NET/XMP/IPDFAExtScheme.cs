using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// PDF/A extension schemas.
    /// </summary>
    public interface IPDFAExtScheme : IScheme	// PDF/A Extensions Schema, rdf:RDF/rdf:Description heirs, see ISO 16684-1:2012 A 6.6
    {
        /// <summary>
        /// reset empties the list first.
        /// </summary>
        IRdfContainer GetSchemas([MarshalAs(UnmanagedType.U1)]bool reset);	// custom scheme extensions defined in ID
        IScheme FindScheme(string URI);		// upper level defined scheme extensions

    }
}
