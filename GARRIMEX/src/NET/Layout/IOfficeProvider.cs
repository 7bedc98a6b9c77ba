/*
 * Declares a provider with three bool switches, each marshaled as one byte. It also has reset
 * calls for cover page, cover image, background, header, footer, addendum page and addendum image.
 */
using System.Runtime.InteropServices;

using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.Viewer;

namespace GARRIMEX.NET.Layout
{
    public interface IOfficeProvider : IProvider
    {
        bool DifferentLandscape { [return:MarshalAs(UnmanagedType.U1)] get; [param:MarshalAs(UnmanagedType.U1)] set;}
        bool DifferentFirstPage { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        bool DifferentOddEven { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        /// <summary>
        /// The page calls take a size and a bSet flag and return a SizeF. The element calls take
        /// bCreate and bClear flags and return an IDecoElement.
        /// </summary>
        System.Drawing.SizeF ResetCoverPage(System.Drawing.SizeF sz,[MarshalAs(UnmanagedType.U1)] bool bSet);
        IDecoElement ResetCoverImage([MarshalAs(UnmanagedType.U1)] bool bCreate,[MarshalAs(UnmanagedType.U1)] bool bClear);

        /// <summary>
        /// Background, header and footer also take a uint range argument.
        /// </summary>
        IDecoElement ResetBackground([MarshalAs(UnmanagedType.U1)] bool bCreate,[MarshalAs(UnmanagedType.U1)] bool bClear,uint range);

        IDecoElement ResetHeader([MarshalAs(UnmanagedType.U1)] bool bCreate,[MarshalAs(UnmanagedType.U1)] bool bClear,uint range);
        IDecoElement ResetFooter([MarshalAs(UnmanagedType.U1)] bool bCreate,[MarshalAs(UnmanagedType.U1)] bool bClear,uint range);

        System.Drawing.SizeF ResetAddendumPage(System.Drawing.SizeF sz,[MarshalAs(UnmanagedType.U1)] bool bSet);
        IDecoElement ResetAddendumImage([MarshalAs(UnmanagedType.U1)] bool bCreate,[MarshalAs(UnmanagedType.U1)] bool bClear);
    }
}
