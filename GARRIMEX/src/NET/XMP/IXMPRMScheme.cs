/*
 * Rights-management XMP scheme with string properties, a one-byte bool flag, and containers for
 * owners and usage terms.
 */
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XMP
{
    public interface IXMPRMScheme : IScheme	// XMP Rights Management Schema, xmpRights namespace, see XMP Specification Part 2
    {
        string Certificate
        {
            set; get;
        }
        string Copyright
        {
            set; get;
        }
        /// <summary>
        /// Marked is marshaled as a single byte in both directions, through [param:] on the setter
        /// and [return:] on the getter.
        /// </summary>
        bool Marked
        {
            [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get;
        }
        string Owner
        {
            set; get;
        }
        /// <summary>
        /// Owner and UsageTerms each pair a string property with a container getter.
        /// </summary>
        IRdfContainer GetOwner([MarshalAs(UnmanagedType.U1)]bool reset);
        string UsageTerms
        {
            set; get;
        }
        IRdfContainer GetUsageTerms([MarshalAs(UnmanagedType.U1)]bool reset);
        string WebStatement
        {
            set; get;
        }
    }
}
