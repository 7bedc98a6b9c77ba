/*
 * Declares a disposable region made of quads, with a count, indexed read, append, bounding box,
 * point hit tests, and a copy that takes a matrix and a merge flag.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.Graphics
{
    public interface IRegion : IDisposable
    {
	    uint QuadsCount{get;}
	    void GetQuad(uint uIndex,ref sx_quad quad);
	    void AddQuad(sx_quad quad);
	    void GetBBox(ref RectangleF rect);
	    uint PointInQuad(double x,double y);
	    [return:MarshalAs(UnmanagedType.U1)] bool PointIn(double x,double y);
	    IRegion Copy(sx_matrix pTansform,[MarshalAs(UnmanagedType.U1)] bool bMergeQuads);
    }
}
