/*
 * Exception that keeps, besides the message passed on to PlatformException, the document id and
 * section index given to the constructor, and exposes both through read-only properties.
 */
namespace RalviVik.Printer.Configurator.Infrastructure {
    public class SectionNotFoundException : PlatformException
    {
        private string docId;
        private int sectionIndex;
        public SectionNotFoundException(string message, string docId, int sectionIndex) : base(message)
        {
            this.docId = docId;
            this.sectionIndex = sectionIndex;
        }

        public string DocId
        {
            get { return docId; }
        }

        public int SectionIndex
        {
            get { return sectionIndex; }
        }
    }
}
