using System.CodeDom.Compiler;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace RalviVik.Services.Http.Client {
    // Annotate all types with a link relation with this interface.
    public interface IRelations
    {
        /// <summary>
        /// Get-only, so callers can read the links but never assign the array.
        /// </summary>
        Link[] Links { get; }
    }
}

#pragma warning restore 1591
