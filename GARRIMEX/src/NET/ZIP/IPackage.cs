/*
 * A ZIP archive that is opened from a sequential stream and exposes its contents through Folder.
 */
using System;

namespace GARRIMEX.NET.ZIP
{
    public interface IPackage: IDisposable
    {
	    IFolder Folder { get; }
	    void Open(ISequentialStream pStream);
    }
}
