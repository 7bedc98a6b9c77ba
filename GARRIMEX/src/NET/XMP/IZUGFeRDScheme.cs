/*
 * XMP scheme with the same four settable string properties as IZUGFeRD2Scheme and IFacturXScheme.
 */
using System;

namespace GARRIMEX.NET.XMP
{
    public interface IZUGFeRDScheme : IScheme	// ZUGFeRD Schema, see http://www.ferd-net.de/download/technische-richtlinien/ZUGFeRD/ZUGFeRD1.0.pdf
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
