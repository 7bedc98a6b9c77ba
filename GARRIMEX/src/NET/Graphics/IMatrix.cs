/*
 * Declares operations on sx_matrix values: identity test and reset, translate, scale, rotate and
 * multiply steps taking a bAppend flag, inversion returning a bool, and mapping of geometry.
 */
using System.Runtime.InteropServices;
using System.Drawing;

namespace GARRIMEX.NET.Graphics
{
    public interface IMatrix
    {
        /// <summary>
        /// Methods that change the matrix take it by ref. The Transform methods take it by value
        /// and update their ref geometry argument, except TransformRegion, which receives an
        /// IRegion reference.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)] bool IsIdentity(ref sx_matrix m);
        void	Identity(ref sx_matrix m);

        void Translate(ref sx_matrix m,double x,double y,[MarshalAs(UnmanagedType.U1)] bool bAppend);
        void Scale(ref sx_matrix m,double cx,double cy,[MarshalAs(UnmanagedType.U1)] bool bAppend);
        void Rotate(ref sx_matrix m,double a,[MarshalAs(UnmanagedType.U1)] bool bAppend);
        void Multiply(ref sx_matrix m,sx_matrix mul,[MarshalAs(UnmanagedType.U1)] bool bAppend);

        [return:MarshalAs(UnmanagedType.U1)] bool Invert(ref sx_matrix m);

        void TransformPoint(sx_matrix m,ref System.Drawing.PointF pt);
        void TransformRect(sx_matrix m,ref System.Drawing.RectangleF rect);
        void TransformQuad(sx_matrix m,ref sx_quad quad);
        void TransformRegion(sx_matrix m,IRegion reg);
    }
}
