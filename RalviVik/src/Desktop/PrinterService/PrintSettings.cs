/*
 * Data contracts for the printer service: PageSettings names only a printer, while PrintSettings
 * adds a DevMode byte array, a page list, a copy count and a collate flag, none of which are
 * checked here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.PrinterService
{
    [DataContract]
    public class PageSettings
    {
        [DataMember]
        public string PrinterName { get; set; }
    }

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
