/*
 * XMP scheme with the same four string properties as IFacturXScheme: document type, document file
 * name, version and conformance level.
 */
using System;

namespace GARRIMEX.NET.XMP
{
    public interface IZUGFeRD2Scheme : IScheme	// ZUGFeRD 2 Schema, see http://www.ferd-net.de/download/technische-richtlinien/ZUGFeRD/ZUGFeRD2.0.pdf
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
