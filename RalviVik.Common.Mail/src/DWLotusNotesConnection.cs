/*
 * Carries the path of a DXL file, fixed at construction, and tags itself LotusNotes so
 * DWMailFactory picks the Lotus Notes sender.
 */
namespace RalviVik.Common.Mail
{
    public class DWLotusNotesConnection : DWMailConnection
    {
        private string dxlFile;

        public DWLotusNotesConnection(string dxlFile)
            : base(ConnectionType.LotusNotes)
        {
            this.dxlFile = dxlFile;
        }

        public string DxlFile
        {
            get { return dxlFile; }
        }
    }
}
