namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// A scheme with a user-defined namespace.
    /// </summary>
    public interface ICustomScheme : IScheme	// any user defined, but not Adobe's, XMP scheme
    {
        string URI { get; } // namespace as it appears in existing XMP packet (begins with (http://ns.adobe.com/xap/1.0/) if /UseAdobePrefixes property is true)
        string Prefix { get; }	// "pdfcp" etc. prefix

        /// <summary>
        /// A null prefix gets a generated one; a null URI allows only simple elements without RDF
        /// attributes.
        /// </summary>
        void Declare(string prefix, string TogetherWithURI);// prefix could be null -> auto generate
                          // If TogetherWithURI is NULL member will only be able to declare property names
                          // with a simple elements without RDF attribute (thus in the operator '<>-name-<../>' form).
                          // BTW such form is nor acceptable by Adobe Acrobat producing endless XMP verification message.

        string GetProperty(string name);	// "adobe:ns:meta/" is the only root to begin with, e.g.
        void SetProperty(string name, string value);	// ID = GetProperty ("adobe:ns:meta/""rdf:RDF""rdf:Description""pdfcp:ID");
                                // ID = GetProperty ("adobe:ns:meta/""rdf:RDF""rdf:Description[@pdfcp:ID]");
                                // Generally any array type (bag/seq/alt) items begin with [index], e.g.
                                // GetProperty ("adobe:ns:meta/""rdf:RDF""rdf:Description#/[1]/[2]");
                                // if name == NULL return NULL, empty value is allowed

        IRdfContainer GetContainer(string name);  // get exising (or create a new one, empty, unexisted) container, e.g.
                                  // property = pCustom->GetContainer ("adobe:ns:meta/""rdf:RDF""rdf:Description""rdf:Bag",
                                  // rdf_cont_type_bag);

        IRdfContainer ResetContainer(string name, rdf_cont_type t);   // empty exising (or create a new one) and types it as given, returns created or empty container on NULL t
    }
} // XMP
