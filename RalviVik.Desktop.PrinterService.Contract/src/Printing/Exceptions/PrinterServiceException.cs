/*
 * Sets up the printer service's exception hierarchy. An abstract root derives from Exception, and
 * a localized subclass sits below it as the base for concrete errors. Each concrete error builds
 * its message in a static helper that formats a resource string with the file or printer name. The
 * helper is then passed to the base constructor, and most of them also keep that name in a private
 * field.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.Printing.Exceptions
{
    /// <summary>
    /// Abstract root, so a catch of this type handles every printer service error while the type
    /// itself can't be thrown.
    /// </summary>
    public abstract class PrinterServiceException : Exception
    {
        public PrinterServiceException()
        {
        }

        public PrinterServiceException(string message)
            : base(message)
        {
        }

        public PrinterServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Serialization constructor that restores the message and the base state from the
        /// serialized data.
        /// </summary>
        protected PrinterServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Concrete base for errors whose message comes from the localized resources; each subclass
    /// below builds its text that way.
    /// </summary>
    public class LocalizedPrinterServiceException : PrinterServiceException
    {
        public LocalizedPrinterServiceException()
        {
        }

        public LocalizedPrinterServiceException(string message)
            : base(message)
        {
        }

        public LocalizedPrinterServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected LocalizedPrinterServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Carries a fixed resource message with no format arguments.
    /// </summary>
    public class RedirectionToDwPrinter : LocalizedPrinterServiceException
    {
        public RedirectionToDwPrinter() : base(GetMessage())
        {
        }

        /// <summary>
        /// Static because it runs in the constructor initializer, before the instance exists, so
        /// instance members can't be used.
        /// </summary>
        private static string GetMessage()
        {
            return RalviVik.Desktop.PrinterService.Contract.Properties.Resources.Exception_RedirectionToDwPrinter;
        }
    }

    public class PdfLoadingFailed : LocalizedPrinterServiceException
    {
        private string fileName;

        /// <summary>
        /// The caught exception is kept as InnerException, so the cause of the load failure is
        /// preserved.
        /// </summary>
        public PdfLoadingFailed(string fileName, Exception ex)
            : base(GetMessage(fileName), ex)
        {
            this.fileName = fileName;
        }

        private static string GetMessage(string fileName)
        {
            return string.Format(RalviVik.Desktop.PrinterService.Contract.Properties.Resources.Exception_PdfLoadingFailed, fileName);
        }
    }

    public class PdfVersionNotSupported : LocalizedPrinterServiceException
    {
        private string fileName;

        public PdfVersionNotSupported(string fileName)
            : base(GetMessage(fileName))
        {
            this.fileName = fileName;
        }

        private static string GetMessage(string fileName)
        {
            return string.Format(RalviVik.Desktop.PrinterService.Contract.Properties.Resources.Exception_PdfVersionNotSupported, fileName);
        }
    }

    public class InvalidPdf : LocalizedPrinterServiceException
    {
        private string fileName;

        /// <summary>
        /// As with the load failure, the underlying parse error is kept as the inner exception.
        /// </summary>
        public InvalidPdf(string fileName, Exception inner)
            : base(GetMessage(fileName), inner)
        {
            this.fileName = fileName;
        }

        private static string GetMessage(string fileName)
        {
            return string.Format(RalviVik.Desktop.PrinterService.Contract.Properties.Resources.Exception_InvalidPDF, fileName);
        }
    }

    /// <summary>
    /// Raised for an encrypted PDF; the file name fills slot 0 of the message.
    /// </summary>
    public class PdfIsEncrypted : LocalizedPrinterServiceException
    {
        private string fileName;

        public PdfIsEncrypted(string fileName)
            : base(GetMessage(fileName))
        {
            this.fileName = fileName;
        }

        private static string GetMessage(string fileName)
        {
            return string.Format(RalviVik.Desktop.PrinterService.Contract.Properties.Resources.Exception_PDFIsEncrypted, fileName);
        }
    }
}
