using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// Dublin Core; several of these properties stand for the first item or the default item of an
    /// array.
    /// </summary>
    public interface IDublinCoreScheme : IScheme	// Dublin Core Schema, http://dublincore.org/documents/dcmi-terms/
    {
        /// <summary>
        /// Setting this property affects only the first item of the sequence; use GetContributor to
        /// change the whole list.
        /// </summary>
        string contributor
        {
            set; get;
        }	// Value of the first item in the corresponding sequence
        /// <summary>
        /// reset empties the container before it is returned.
        /// </summary>
        IRdfContainer GetContributor([MarshalAs(UnmanagedType.U1)]bool reset);
        string coverage
        {
            set; get;
        }
        string creator
        {
            set; get;
        }	// Value of the first item in the corresponding sequence
        IRdfContainer GetCreator([MarshalAs(UnmanagedType.U1)]bool reset);
        DateTime date
        {
            set; get;
        }	// Value of the first item in the corresponding sequence
        string description
        {
            set; get;
        }
        IRdfContainer GetDescription([MarshalAs(UnmanagedType.U1)]bool reset);
        string format
        {
            set; get;
        }
        string identifier
        {
            set; get;
        }
        string language
        {
            set; get;
        }	// Value of the first item in the corresponding sequence
        IRdfContainer GetLanguage([MarshalAs(UnmanagedType.U1)]bool reset);
        string publisher
        {
            set; get;
        }
        IRdfContainer GetPublisher([MarshalAs(UnmanagedType.U1)]bool reset);
        string relation
        {
            set; get;
        }
        IRdfContainer GetRelation([MarshalAs(UnmanagedType.U1)]bool reset);
        string rights
        {
            // Holds the default item of the alternative array; language variants are reached
            // through GetRights.
            set; get;
        }	// Value of the default item in the corresponding alternative array
        IRdfContainer GetRights([MarshalAs(UnmanagedType.U1)]bool reset);
        string source
        {
            set; get;
        }
        string subject
        {
            set; get;
        }
        IRdfContainer GetSubject([MarshalAs(UnmanagedType.U1)] bool reset);
        string title
        {
            set; get;
        }	// Value of the default item in the corresponding alternative array
        IRdfContainer GetTitle([MarshalAs(UnmanagedType.U1)] bool reset);
        string type
        {
            set; get;
        }
        IRdfContainer GetType([MarshalAs(UnmanagedType.U1)] bool reset);
    }
}
