using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace RalviVik.Printer.Configurator.Infrastructure.Modes
{
    [XmlType(Namespace = "http://dev.vendor.example/settings/workflow/processdef")]
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [XmlRoot(Namespace = "http://dev.vendor.example/settings/workflow/processdef", IsNullable = false)]
    public enum ProcessType
    {
        AddOverlay,
        DoSubProcess,
        Email,
        Index,
        IndexAndStore,
        NotifyUser,
        Print,
        Recognize,
        Sign,
        SelectProcess,
        Separate,
        StartIntellix,
        Store,
        EvaluateRule,
        RecognizePrinterProcess,
        SeparatePrinterProcess,
        PrinterProcess,
        Import,
        Convert,
        Improve,
        ExternalIndex,
        PluginIndex,
        RecognizeMetadata,
    }
}
