using System.Xml;

namespace RalviVik.Desktop.Plugins.UI.Scanner
{
    /// <summary>
    /// The XmlDictionaryReader the scanner's settings and documents files are read through by the DataContractSerializer:
    /// it reads the file's XML as it is.
    /// </summary>
    public class AppSettingsReader : XmlDictionaryReader
    {
        private readonly XmlReader reader;

        public AppSettingsReader(XmlReader reader)
        {
            this.reader = reader;
        }

        public override int AttributeCount { get { return reader.AttributeCount; } }
        public override string BaseURI { get { return reader.BaseURI; } }
        public override int Depth { get { return reader.Depth; } }
        public override bool EOF { get { return reader.EOF; } }
        public override bool IsEmptyElement { get { return reader.IsEmptyElement; } }
        public override string LocalName { get { return reader.LocalName; } }
        public override string NamespaceURI { get { return reader.NamespaceURI; } }
        public override XmlNameTable NameTable { get { return reader.NameTable; } }
        public override XmlNodeType NodeType { get { return reader.NodeType; } }
        public override string Prefix { get { return reader.Prefix; } }
        public override ReadState ReadState { get { return reader.ReadState; } }
        public override string Value { get { return reader.Value; } }

        public override string GetAttribute(int i) { return reader.GetAttribute(i); }
        public override string GetAttribute(string name) { return reader.GetAttribute(name); }
        public override string GetAttribute(string name, string namespaceURI) { return reader.GetAttribute(name, namespaceURI); }
        public override string LookupNamespace(string prefix) { return reader.LookupNamespace(prefix); }
        public override bool MoveToAttribute(string name) { return reader.MoveToAttribute(name); }
        public override bool MoveToAttribute(string name, string ns) { return reader.MoveToAttribute(name, ns); }
        public override void MoveToAttribute(int i) { reader.MoveToAttribute(i); }
        public override bool MoveToElement() { return reader.MoveToElement(); }
        public override bool MoveToFirstAttribute() { return reader.MoveToFirstAttribute(); }
        public override bool MoveToNextAttribute() { return reader.MoveToNextAttribute(); }
        public override bool Read() { return reader.Read(); }
        public override bool ReadAttributeValue() { return reader.ReadAttributeValue(); }
        public override void ResolveEntity() { reader.ResolveEntity(); }
        public override void Close() { reader.Close(); }
    }
}
