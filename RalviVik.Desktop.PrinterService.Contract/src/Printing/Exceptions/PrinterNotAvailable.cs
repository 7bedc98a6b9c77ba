/*
 * Exception for a printer that can't be reached, with a localized message naming that printer.
 */
namespace RalviVik.Printing.Exceptions
{
    public class PrinterNotAvailable : LocalizedPrinterServiceException
    {
        private string printerName;

        public PrinterNotAvailable(string printerName)
            : base(GetMessage(printerName))
        {
            this.printerName = printerName;
        }

        private static string GetMessage(string printerName)
        {
            // The printer name fills slot 0 of the resource string.
            return string.Format(RalviVik.Desktop.PrinterService.Contract.Properties.Resources.Exception_PrinterNotAvailable, printerName);
        }
    }
}
