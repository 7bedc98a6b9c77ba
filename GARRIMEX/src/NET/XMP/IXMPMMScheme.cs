using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// Media management: document IDs, history and renditions.
    /// </summary>
    public interface IXMPMMScheme : IScheme	// XMP Media Management schema (xmpMM), see xmp.iid: and adobe:docid:indd: see http://ns.adobe.com/xap/1.0/mm/
    {
        /// <summary>
        /// A single Resource Reference scheme (stRef).
        /// </summary>
        IScheme GetDerivedFrom ([MarshalAs(UnmanagedType.U1)]bool reset);	// single instance, returns scheme of type Resource Reference (rdf:rdf/rdf:Description/stRef:*)
        string DocumentID
        {
            set; get;
        }
        /// <summary>
        /// Items are Resource Event schemes; see IResEventScheme.
        /// </summary>
        IRdfContainer GetHistory([MarshalAs(UnmanagedType.U1)]bool reset);// container of Resource Event schemas (rdf:rdf/rdf:Description/xmpMM:History/rdf:Seq/rdf:li/stEvt:*)
        IRdfContainer GetIngredients([MarshalAs(UnmanagedType.U1)]bool reset);// container of Resource Reference schemas (rdf:rdf/rdf:Description/xmpMM:Ingredients/rdf:Bag/rdf:li/stRef:*)
        string InstanceID
        {
            set; get;
        }
        string LastURL
        {
            set; get;
        }	// valid only if current document is a manager's rendition
        /// <summary>
        /// Has meaning only for a rendition.
        /// </summary>
        IScheme GetManagedFrom([MarshalAs(UnmanagedType.U1)]bool reset);	// valid only if current document is a rendition, single instance, returns scheme of type Resource Reference (xmpMM:ManagedFrom:*)
        string Manager
        {
            set; get;
        }	// if this document is a rendition, the name of the DM that produced this document.
        string ManageTo
        {
            set; get;
        }	// if this document is a rendition, the URI identifying the document in the ManagementSystem.
        string ManageUI
        {
            set; get;
        }	// if this document is a rendition, the URI identifying the DM that produced this document.
        string ManagerVariant
        {
            set; get;
        } // if this document is a rendition, the variant of the DM that produced this document.
        string Manifest
        {
            set; get;
        }
        string OriginalDocumentID
        {
            set; get;
        }	// a token to link the resource to previous versions of the same resource
        /// <summary>
        /// Free Descriptions taken from other schemes.
        /// </summary>
        IRdfContainer GetPantry([MarshalAs(UnmanagedType.U1)]bool reset);// Container of free (other schemes heirs), e.g.: rdf:rdf/rdf:Description/xmpMM:Pantry/rdf:Bag/rdf:li/rdf:Description - may be xpacket or xmpmeta wrapper
        string RenditionClass
        {
            set; get;
        }	// set to 1 if this document is a verseion of other one
        string RenditionOf
        {
            set; get;
        }
        string RenditionParams
        {
            set; get;
        }
        string SaveID
        {
            set; get;
        }
        string VersionID
        {
            set; get;
        }
        IRdfContainer GetVersions([MarshalAs(UnmanagedType.U1)]bool reset);	// container of XMI Version schemas (rdf:rdf/rdf:Description/xmpMM:Versions/rdf:Bag/rdf:li/xmpMM:Version)
    } // IXMPMMScheme
}
