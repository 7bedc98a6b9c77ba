/*
 * XMP scheme of image metadata. It holds mostly string properties, two uint properties, one
 * creation date, and two containers for list-valued entries.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XMP
{
    public interface IPhotoshopScheme : IScheme	// Photoshop XMP Schema, photoshop namespace, see http://www.adobe.com/devnet/xmp/pdfs/XMPSpecificationPart2.pdf
    {
        string AuthorsPosition
        {
            set; get;
        }
        string CaptionWriter
        {
            set; get;
        }
        string Category
        {
            set; get;
        }
        string City
        {
            set; get;
        }
        uint ColorMode	// 5 - grayscale
        {
            set; get;
        }
        string Country
        {
            set; get;
        }
        string Credit
        {
            set; get;
        }
        /// <summary>
        /// DateCreated is the only DateTime member in this scheme.
        /// </summary>
        DateTime DateCreated
        {
            set; get;
        }
        /// <summary>
        /// List-valued entries are reached through methods that return an IRdfContainer rather than
        /// through properties. The same GetX(bool reset) shape recurs across the XMP schemes.
        /// </summary>
        IRdfContainer GetDocumentAncestors([MarshalAs(UnmanagedType.U1)]bool reset);
        string Headline
        {
            set; get;
        }
        string History
        {
            set; get;
        }
        string ICCProfile
        {
            set; get;
        }	// "USWebCoatedSWOP" etc.
        string Instructions
        {
            set; get;
        }
        string Source
        {
            set; get;
        }
        string State
        {
            set; get;
        }
        IRdfContainer GetSupplementalCategories([MarshalAs(UnmanagedType.U1)]bool reset);
        string Title
        {
            set; get;
        }
        string TransmissionReference
        {
            set; get;
        }
        /// <summary>
        /// Urgency is a uint like ColorMode. Every other member except DateCreated and the two
        /// container getters is a string.
        /// </summary>
        uint Urgency
        {
            set; get;
        }
    }
}
