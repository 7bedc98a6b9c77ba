/*
 * XMP scheme carrying four string properties, each with a getter and a setter: document type,
 * document file name, version and conformance level.
 */
using System;

namespace GARRIMEX.NET.XMP
{
    public interface IFacturXScheme : IScheme	// Factur-X Schema, see http://www.finance-innovation.org/IMG/pdf/20140116_neo_export_format_factur_x.pdf
    {
        string DocumentType
        {
            set; get;
        }
        string DocumentFileName
        {
            set; get;
        }
        string Version
        {
            set; get;
        }
        string ConformanceLevel
        {
            set; get;
        }
    }
}
