/*
 * Basic XMP scheme with string properties, three DateTime stamps and two containers.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XMP
{
    public interface IXMPBasicScheme : IScheme	// XMP Basic Schema, xmp namespace, see XMP Specification Part 2
    {
        string Advisory
        {
            set; get;
        }
        string BaseURL
        {
            set; get;
        }
        /// <summary>
        /// CreateDate, MetadataDate and ModifyDate are the three DateTime members here.
        /// </summary>
        DateTime CreateDate
        {
            set; get;
        }
        string CreatorTool
        {
            set; get;
        }
        string Description
        {
            set; get;
        }
        string Identifier
        {
            set; get;
        }
        /// <summary>
        /// Identifier appears twice: as the single string property above, and as a container
        /// through GetIdentifier.
        /// </summary>
        IRdfContainer GetIdentifier([MarshalAs(UnmanagedType.U1)]bool reset);
        string Label
        {
            set; get;
        }
        DateTime MetadataDate
        {
            set; get;
        }
        DateTime ModifyDate
        {
            set; get;
        }
        string Nickname
        {
            set; get;
        }
        /// <summary>
        /// Rating is a string, not a number.
        /// </summary>
        string Rating
        {
            set; get;
        }
        IRdfContainer GetThumbnails([MarshalAs(UnmanagedType.U1)]bool reset);
        string Title
        {
            set; get;
        }	// part of Dublin Core
    }
}
