namespace RalviVik.Recognition
{
    /// <summary>
    /// Pages of a document to recognize (zero-based, inclusive) and what to read on them.
    /// </summary>
    public class DocumentRegion
    {
        public int FirstPage { get; set; }

        public int LastPage { get; set; }

        /// <summary>
        /// True: no text is read on these pages.
        /// </summary>
        public bool TextShotDisabled { get; set; }

        public bool BarcodesAsNeeded { get; set; }

        /// <summary>
        /// Barcode types to accept; null accepts all.
        /// </summary>
        public string[] AcceptedBarcodeTypes { get; set; }
    }
}
