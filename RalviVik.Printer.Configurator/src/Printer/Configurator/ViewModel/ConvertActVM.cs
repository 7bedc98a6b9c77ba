/*
 * Tile view model for the convert activity. Its initialization only builds the shared process
 * accessors in TileVM and adds no state of its own.
 */
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public class ConvertActVM : TileVM
    {
        #region constructor
        public ConvertActVM(MainViewModel mainVM)
            : base(mainVM)
        {
        }
        #endregion

        #region Model
        internal override void InitializeFromModel()
        {
            base.InitializeFromModel();
        }
        #endregion
    }
}
