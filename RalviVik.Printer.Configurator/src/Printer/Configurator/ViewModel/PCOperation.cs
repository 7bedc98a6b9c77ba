/*
 * Configuration operations. None, being zero, is the default value of any unset field of this
 * type.
 */
namespace RalviVik.Printer.Configurator.ViewModel
{
    public enum PCOperation
    {
        None,
        CreateConfig,
        OpenConfig,
        EditConfig,
        SaveConfig,
        CopyConfig,
        ExportConfig,
        ImportConfig,
        DeleteConfig,
        GetConfigHeaders,
    }
}
