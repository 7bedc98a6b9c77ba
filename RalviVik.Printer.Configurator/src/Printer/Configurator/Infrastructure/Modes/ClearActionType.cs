using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace RalviVik.Printer.Configurator.Infrastructure.Modes
{
    [XmlType(Namespace = "http://dev.vendor.example/settings/jobconfiguratormodes")]
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [XmlRoot(Namespace = "http://dev.vendor.example/settings/jobconfiguratormodes", IsNullable = false)]
    public enum ClearActionType
    {
        Disable,
        Delete,
        Prune,
    }
}
