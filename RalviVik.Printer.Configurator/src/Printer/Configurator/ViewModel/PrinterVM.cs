/*
 * Holds a plain printer entry for the print combo box, and a printer process tile view model that
 * adds nothing to its base.
 */
namespace RalviVik.Printer.Configurator.ViewModel
{
    public class PrinterVM
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public bool Valid { get; set; }
    }

    public class PrinterProcessVM : TileVM
    {

        public PrinterProcessVM(MainViewModel mainVM) : base(mainVM)
        {
            
        }

        internal override void InitializeFromModel()
        {
            base.InitializeFromModel();
        }

    }
}
