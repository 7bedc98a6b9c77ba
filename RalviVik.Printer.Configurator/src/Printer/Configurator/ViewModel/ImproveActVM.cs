/*
 * A TileVM subclass that keeps no state of its own: its constructor and InitializeFromModel only
 * pass through to the base class, so TileVM supplies all the behavior.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;


namespace RalviVik.Printer.Configurator.ViewModel
{
    public class ImproveActVM : TileVM
    {
        public ImproveActVM(MainViewModel mainVM)
            : base(mainVM)
        {

        }
        internal override void InitializeFromModel()
        {
            base.InitializeFromModel();
        }

    }
}
