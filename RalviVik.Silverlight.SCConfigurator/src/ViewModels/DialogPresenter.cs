/*
 * Presenters expose a file cabinet dialog for binding; the generic one raises a "Dialog" change on
 * every set, and the empty base lets them share one type.
 */
using RalviVik.Silverlight.Common;


namespace RalviVik.Silverlight.SCConfigurator.ViewModels {
    public class DialogPresenterBase : NotifyPropertyChanged{

    }
    public class DialogPresenter<T> : DialogPresenterBase where T : RalviVik.WAFServices.DataContracts.FileCabinet.DialogHeader {
        private RalviVik.WAFServices.DataContracts.FileCabinet.Dialog<T> m_Dialog;
        public RalviVik.WAFServices.DataContracts.FileCabinet.Dialog<T> Dialog {
            get { return m_Dialog; }
            set {
            m_Dialog = value;
                OnPropertyChanged("Dialog");

            }
        }
    }
}
