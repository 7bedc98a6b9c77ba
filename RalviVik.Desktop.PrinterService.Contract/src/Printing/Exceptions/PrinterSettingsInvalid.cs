/*
 * Exception for print settings that don't fit a named printer, with a localized message that may
 * wrap an underlying cause.
 */
using System;

namespace RalviVik.Printing.Exceptions
{
    public class PrinterSettingsInvalid : LocalizedPrinterServiceException
    {
        private string printerName;

        /// <summary>
        /// Chains to the two-argument form with a null inner exception, so InnerException stays
        /// null.
        /// </summary>
        public PrinterSettingsInvalid(string printerName)
            : this(printerName, null)
        {
        }

        public PrinterSettingsInvalid(string printerName, Exception inner)
            : base(GetMessage(printerName), inner)
        {
            this.printerName = printerName;
        }

        /// <summary>
        /// The printer name fills slot 0 of the resource string.
        /// </summary>
        private static string GetMessage(string printerName)
        {
            return string.Format(RalviVik.Desktop.PrinterService.Contract.Properties.Resources.Exception_PrinterSettingsInvalid, printerName);
        }
    }
}
