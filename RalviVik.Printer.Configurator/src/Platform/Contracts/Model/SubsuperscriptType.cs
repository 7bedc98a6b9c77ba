using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace RalviVik.Platform.Contracts.Model
{
    [XmlRoot(Namespace = "http://dev.vendor.example/public/intellix", IsNullable = false)]
    [GeneratedCode("XMLSchemaImporter", "0.5.4652.16642")]
    [XmlType(Namespace = "http://dev.vendor.example/public/intellix")]
    public enum SubsuperscriptType
    {
        none,
        subscript,
        superscript,
    }
}
