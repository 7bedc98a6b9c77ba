/*
 * Document core properties made of thirteen settable strings and three dates handled as Get/Set
 * method pairs.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XPS
{
    public interface ICoreProperties
    {
        string Category
        {
            get; set;
        }
        string ContentStatus
        {
            get; set;
        }
        string ContentType
        {
            get; set;
        }
        string Creator
        {
            get; set;
        }
        string Description
        {
            get; set;
        }
        string Identifier
        {
            get; set;
        }
        string Keywords
        {
            get;  set;
        }
        string Language
        {
            get; set;
        }
        string LastModifiedBy
        {
            get; set;
        }
        string Revision
        {
            get; set;
        }
        string Subject
        {
            get; set;
        }
        string Title
        {
            get; set;
        }
        string Version
        {
            get; set;
        }
        /// <summary>
        /// Each date getter fills the caller's DateTime by ref and returns a bool marshaled as one
        /// byte. The setters take a DateTime by value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetCreated(ref DateTime time);
        void SetCreated(DateTime time);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetModified(ref DateTime time);
        void SetModified(DateTime time);
        [return: MarshalAs(UnmanagedType.U1)] 
        bool GetLastPrinted(ref DateTime time);
        void SetLastPrinted(DateTime time);
    }

}
