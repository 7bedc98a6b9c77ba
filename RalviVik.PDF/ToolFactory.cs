using RalviVik.DocumentContentProcessing;

namespace RalviVik.PDF
{
    public interface IPdfTool
    {
        /// <summary>
        /// Writes the images, one a page, as a PDF/A to targetPath. With hashes, each image is first
        /// checked against its SHA-256 hash; with content, each page gets its recognized words as a
        /// text layer under the image; with a certificate, the PDF is signed with it.
        /// </summary>
        void CreateSignedPdfAFromImages(string[] imagePaths, byte[][] hashes, string targetPath, DocumentContent content, PdfInfo info, byte[] certificate = null);
    }

    public static class ToolFactory
    {
        public static IPdfTool CreatePdfTool()
        {
            return new PdfTool();
        }
    }
}
