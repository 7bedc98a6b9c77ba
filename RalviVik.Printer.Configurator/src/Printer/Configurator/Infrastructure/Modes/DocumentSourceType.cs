using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace RalviVik.Printer.Configurator.Infrastructure.Modes
{
    [XmlType(Namespace = "http://dev.vendor.example/settings/interop")]
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [XmlRoot(Namespace = "http://dev.vendor.example/settings/interop", IsNullable = false)]
    public enum DocumentSourceType
    {
        Printer,
        Scanner,
        WebCapture,
    }
}
