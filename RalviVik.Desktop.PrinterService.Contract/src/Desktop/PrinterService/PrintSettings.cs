/*
 * Data contract carrying a print job's options: the printer, its device-mode bytes, selected
 * pages, copy count and collation.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.PrinterService
{
    [DataContract]
    public class PrintSettings
    {
        [DataMember]
        public string PrinterName { get; set; }

        [DataMember]
        public byte[] DevMode { get; set; }

        [DataMember]
        public List<int> Pages { get; set; }

        [DataMember]
        public int NumberOfCopies { get; set; }

        [DataMember]
        public bool Collate { get; set; }
    }
}
