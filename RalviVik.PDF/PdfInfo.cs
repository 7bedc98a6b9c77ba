namespace RalviVik.PDF
{
    /// <summary>
    /// The document information of a PDF.
    /// </summary>
    public class PdfInfo
    {
        public string Title { get; set; }

        public string Author { get; set; }

        public string Creator { get; set; }

        public string Producer { get; set; }
    }
}
