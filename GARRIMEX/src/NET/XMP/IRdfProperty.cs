using System.Linq;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// One rdf:li item with its optional language.
    /// </summary>
    public interface IRdfProperty
    {
        string Value
        {
            get; set;
        }
        string Lang
        {
            get; set;
        }
        /// <summary>
        /// Gets the sub scheme with the given URI.
        /// </summary>
        ICustomScheme GetSubScheme(string URI, [MarshalAs(UnmanagedType.U1)]bool reset);	// enumerator for the only type rdf:value, URI "adobe:ns:meta/"
        IScheme GetSubScheme([MarshalAs(UnmanagedType.U1)]bool reset);	// enumerator for any type rdf:value whose URI starts from upper scheme URI
    }
}
