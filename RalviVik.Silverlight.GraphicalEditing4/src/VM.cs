/*
 * Common abstract view model base built on MvvmLight's ViewModelBase.
 */
using GalaSoft.MvvmLight;

namespace RalviVik.Silverlight.GraphicalEditing4 {
    /// <summary>
    /// MVVM ViewModel
    /// </summary>
    public abstract class VM : ViewModelBase {

        protected VM() {
        }
    }
}
