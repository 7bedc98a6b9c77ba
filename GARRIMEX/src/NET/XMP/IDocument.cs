/*
 * XMP metadata document. It is opened from a stream or a string with a chosen profile and reports
 * an xmp_status, then saved back to a stream or a string. Its metadata is read through typed
 * schemes or through custom schemes looked up by URI.
 */
using System;
using System.Linq;

namespace GARRIMEX.NET.XMP
{
    public interface IDocument : IDisposable // XMP metadata document
    {
        xmp_status OpenStream(ISequentialStream pXMP, xmp_profile prof);
        xmp_status OpenFromString(string sXMP, xmp_profile prof);// from raw xml (except pdf profile)
        uint SaveAsStream(ISequentialStream pXMP);
        string SaveToString();

        IScheme GetScheme(xmp_scheme sch);
        ICustomScheme GetCustomScheme(string URI);
        ICustomScheme GetNextCustomScheme(ICustomScheme pScheme);
        void Reset();
    }
} // XMP
