/*
 * Exception raised when printing is cancelled, with a localized message that can include the file
 * name.
 */
namespace RalviVik.Printing.Exceptions
{
    public class PrintCancelled : LocalizedPrinterServiceException
    {
        private string fileName;

        /// <summary>
        /// Formats the message with an empty file name, so the slot in the resource string renders
        /// as nothing.
        /// </summary>
        public PrintCancelled()
            : this(string.Empty)
        {
        }

        public PrintCancelled(string fileName)
            : base(GetMessage(fileName))
        {
            this.fileName = fileName;
        }

        private static string GetMessage(string fileName)
        {
            return string.Format(RalviVik.Desktop.PrinterService.Contract.Properties.Resources.Exception_PrintCancelled, fileName);
        }
    }
}
