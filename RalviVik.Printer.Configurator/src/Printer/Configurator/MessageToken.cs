/*
 * Tokens naming configuration actions and events: fixed-value add and edit; create, get, save,
 * save-as, close, cancel, import and export; dialog changes; and a pre-save step.
 */
namespace RalviVik.Printer.Configurator
{
    public enum MessageToken
    {
        AddFixedValue,
        ExportCurrentPrinterConfiguration,
        SaveCurrentConfiguration,
        SaveCurrentConfigurationAs,
        CloseCurrentConfiguration,
        SaveAndCloseCurrentConfiguration,
        CreateNewConfiguration,
        GetConfigurations,
        CancelCurrentConfiguration,
        EditFixedValue,
        DialogChanged,
        GetConfiguration,
        ImportConfiguration,
        ExportConfiguration,
        BeforeSaveConfiguration,
    }
}
