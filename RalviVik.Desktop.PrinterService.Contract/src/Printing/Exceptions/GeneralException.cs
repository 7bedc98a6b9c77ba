/*
 * Exception for a general failure on a named printer, with a localized message built from the
 * printer name and fault text.
 */
namespace RalviVik.Printing.Exceptions
{
    public class GeneralException : LocalizedPrinterServiceException
    {
        private string printerName;

        public GeneralException(string printerName, string fault)
            : base(GetMessage(printerName, fault))
        {
            this.printerName = printerName;
        }

        private static string GetMessage(string printerName, string fault)
        {
            // The printer name fills format slot 0 and the fault text fills slot 1 of the resource
            // string.
            return string.Format(RalviVik.Desktop.PrinterService.Contract.Properties.Resources.Exception_GeneralException, printerName, fault);
        }
    }
}
