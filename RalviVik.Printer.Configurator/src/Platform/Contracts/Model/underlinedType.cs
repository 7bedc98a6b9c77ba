using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace RalviVik.Platform.Contracts.Model
{
    [XmlType(Namespace = "http://dev.vendor.example/public/intellix")]
    [GeneratedCode("XMLSchemaImporter", "0.5.4652.16642")]
    [XmlRoot(Namespace = "http://dev.vendor.example/public/intellix", IsNullable = false)]
    public enum underlinedType
    {
        none,
        single,
        @double,
    }
}
