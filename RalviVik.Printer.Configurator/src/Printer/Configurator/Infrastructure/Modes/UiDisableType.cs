using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace RalviVik.Printer.Configurator.Infrastructure.Modes
{
    [XmlRoot(Namespace = "http://dev.vendor.example/settings/jobconfiguratormodes", IsNullable = false)]
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [XmlType(Namespace = "http://dev.vendor.example/settings/jobconfiguratormodes")]
    public enum UiDisableType
    {
        Enable,
        Disable,
        Hide,
    }
}
