using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace RalviVik.Platform.Contracts.Model
{
    [XmlRoot(Namespace = "http://dev.vendor.example/schema/public/services/platform", IsNullable = false)]
    [GeneratedCode("XMLSchemaImporter", "0.5.4652.16642")]
    [XmlType(Namespace = "http://dev.vendor.example/schema/public/services/platform")]
    public enum SortDirection
    {
        Asc,
        Desc,
    }
}
