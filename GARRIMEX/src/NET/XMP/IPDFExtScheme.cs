namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// Custom simple properties in the pdf namespace.
    /// </summary>
    public interface IPDFExtScheme : IScheme	// to set custom properties in 'pdf' namespace, rdf:RDF/rdf:Description heirs
    {
        string GetProperty(string name);	// simple element with UTF str value
        /// <summary>
        /// Name it without a prefix, for example "Foo" and not "pdf:Foo".
        /// </summary>
        void SetProperty(string name, string value);// name does not include namespace, use CSetProperty for complex properties
    }
}
