/*
 * Import settings object with toggles for linked content and siblings, a descendant depth, and
 * content-type and option flag words. It offers two import calls: one from a local path, and one
 * from a URI with a username and password.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XHTML
{
    public interface IImportProvider
    {
        /// <summary>
        /// Both bool properties are marshaled as one byte in each direction, through [param:] on
        /// the setter and [return:] on the getter.
        /// </summary>
        bool ImportLinked { [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get; }
        bool Siblings { [param: MarshalAs(UnmanagedType.U1)] set; [return: MarshalAs(UnmanagedType.U1)] get; }
        uint Descendants { set; get; }	// 0 -> all
        uint ContentType { set; get; }	// import_ct_* flags
        uint Flags { set; get; }	// import_* flags

        void ImportLocal(string sPath);
        void ImportRemote(string sURI, string sUsername, string sPassword);
    }
}
