using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace RalviVik.Printer.Configurator.Infrastructure.Modes
{
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [XmlRoot(Namespace = "http://dev.vendor.example/settings/jobconfiguratormodes", IsNullable = false)]
    [XmlType(Namespace = "http://dev.vendor.example/settings/jobconfiguratormodes")]
    public enum ProcessDisableType
    {
        Enable,
        Disable,
    }
}
