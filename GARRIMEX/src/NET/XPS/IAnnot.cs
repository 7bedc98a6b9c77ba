/*
 * Annotation on an XPS page. It carries a type, its owning document and page, an identifier, a
 * graphics region, and creation and modification dates.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XPS
{
    public interface IAnnot :IDisposable
    {
        annot_type Type { get; }
        IDocument Doc { get; }
        IPage Page { get; }
        
        string Ident { set; get; }
        GARRIMEX.NET.Graphics.IRegion Region { get; }
        /// <summary>
        /// The date getters fill the caller's DateTime by ref and return a one-byte bool. Only the
        /// modification date has a setter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetCreateDate(ref DateTime time);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetModDate(ref DateTime time);
        void SetModDate(DateTime time);
        void SetRegion(GARRIMEX.NET.Graphics.IRegion pReg);
    }
}
