/*
 * Another TileVM subclass without fields or properties; its constructor and InitializeFromModel
 * just forward to TileVM, which therefore determines how this tile loads and behaves.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;


namespace RalviVik.Printer.Configurator.ViewModel
{
    public class PluginIndexActVM : TileVM
    {
        public PluginIndexActVM(MainViewModel mainVM)
            : base(mainVM)
        {

        }
        internal override void InitializeFromModel()
        {
            base.InitializeFromModel();
        }

    }
}
