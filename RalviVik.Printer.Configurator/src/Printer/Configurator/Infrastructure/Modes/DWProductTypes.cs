using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace RalviVik.Printer.Configurator.Infrastructure.Modes
{
    [XmlRoot(Namespace = "http://dev.vendor.example/settings/interop", IsNullable = false)]
    [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
    [XmlType(Namespace = "http://dev.vendor.example/settings/interop")]
    public enum DWProductTypes
    {
        RalviVikClient,
        RalviVikSite,
        CONNECTToRicoh,
        CONNECTToToshiba,
        CONNECTToXerox,
        CONNECTToSharp,
        CONNECTToMOSS,
        SmartConnect,
        WebInstanceClient,
        ROWebInstanceClient,
        TaskList,
        EmailAlert,
        CONNECTToOutlook,
        Mobile,
        EmailArchivingServer,
        SettingsServer,
        PlatformService,
        WorkflowManager,
        Recognition,
        RecognitionEnh,
        Import,
        DWRequest,
        CONNECTToOKI,
        CONNECTToRicohOnline,
        BarcodeAndForms,
        Unknown,
    }
}
