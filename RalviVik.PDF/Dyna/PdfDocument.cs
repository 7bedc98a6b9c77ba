using System;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace RalviVik.PDF.Dyna
{
    /// <summary>How much of a PDF is read when it is opened.</summary>
    public enum ParsingDepth
    {
        Standard,
        Full
    }

    /// <summary>
    /// An existing PDF opened for reading: its document information and the control statements a
    /// printer wrote into it. The statements are kept as the text of the document information entry
    /// /ControlStatements.
    /// </summary>
    public class PdfDocument : IDisposable
    {
        private const string ControlStatementsKey = "/ControlStatements";
        private readonly string path;
        private readonly PdfSharp.Pdf.PdfDocument document;

        public PdfDocument(string path, ParsingDepth parsingDepth)
        {
            this.path = path;
            document = PdfReader.Open(path, parsingDepth == ParsingDepth.Full ? PdfDocumentOpenMode.Modify : PdfDocumentOpenMode.Import);
            PdfInfo = new PdfInfo
            {
                Title = document.Info.Title,
                Author = document.Info.Author,
                Creator = document.Info.Creator,
                Producer = document.Info.Producer
            };
        }

        public PdfInfo PdfInfo { get; private set; }

        public bool HasControlStatements()
        {
            return !string.IsNullOrEmpty(document.Info.Elements.GetString(ControlStatementsKey));
        }

        /// <summary>
        /// Writes the control statements beside the PDF as "name.ctl", rewrites the PDF without them
        /// under the given producer, and returns the statements file; null when there are none.
        /// </summary>
        public string CleanPdfAndSaveControlStatementsFile(string producer)
        {
            var statements = document.Info.Elements.GetString(ControlStatementsKey);
            if (string.IsNullOrEmpty(statements))
            {
                return null;
            }
            var statementsFile = Path.ChangeExtension(path, ".ctl");
            File.WriteAllText(statementsFile, statements);
            using (var cleaned = PdfReader.Open(path, PdfDocumentOpenMode.Modify))
            {
                cleaned.Info.Elements.Remove(ControlStatementsKey);
                cleaned.Info.Elements.SetString("/Producer", producer);
                cleaned.Save(path);
            }
            return statementsFile;
        }

        public void Dispose()
        {
            document.Dispose();
        }
    }
}
