/*
 * Lets the user pick one document from a basket (file cabinet). The window passes itself to its
 * view model and binds to it. In the view model, choosing a basket clears the document list and
 * starts an asynchronous fetch of up to maxDocCount documents. The completion handler runs on the
 * UI dispatcher: it fills the list, selects the first entry, and shows either a "more documents"
 * warning or an error. Apply is enabled once a document is selected. Both Apply and Cancel set
 * ApplyChanges, close the window and then invoke the callback.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Silverlight.Controls4;
using GalaSoft.MvvmLight.Command;
using RalviVik.Platform.Contracts.Model;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Model.PlatformServices;

namespace RalviVik.Printer.Configurator.Popups
{
    using FileCabinet = RalviVik.Platform.Contracts.Model.FileCabinet;
    public partial class BasketDocSelectionDlg : WAFChildWindow
    {
        public BasketDocSelectionDlg(BasketDocSelectionDlgVM vm)
        {
            InitializeComponent();

            // Provide a reference to this object since the base "ChildWindow" uses overlays. So "this" does not reference this 
            // Object but an absorber plain grid. This is required for getting the main window as an "OwnerWindow"
            vm.Dialog = this;
            this.DataContext = vm;
        }

    }

    public class BasketDocSelectionDlgVM : VM
    {
        public RelayCommand ApplyCmd { get; private set; }
        public RelayCommand CancelCmd { get; private set; }

        private Action<BasketDocSelectionDlgVM> callback; // Here all handling should be done which should be preformed after clicking apply or cancel
        private ObservableCollection<FileCabinet> baskets;
        private ObservableCollection<Document> basketDocuments;

        private string mainInstructionText;
        /// <summary>
        /// -1 means no basket is selected, and SelectedBasket then returns null.
        /// </summary>
        private int selectedBasketIndex = -1;
        private bool isBasketSelectorEnabled;
        private Visibility processingGridVisibility = Visibility.Collapsed;

        /// <summary>
        /// The limit is passed to the document fetch and also inserted into the warning text.
        /// </summary>
        private int maxDocCount = 0;

        private Document selectedBasketDocument;
        private bool basketContainsMoreDocuments;

        /// <summary>
        /// basketDocuments must exist before the index is set, because setting SelectedBasketIndex
        /// to 0 clears that collection and starts the first fetch. With null or empty baskets no
        /// fetch starts and the index stays -1. The callback is only used by Apply and Cancel, so
        /// it can be assigned last.
        /// </summary>
        public BasketDocSelectionDlgVM(string mainInstruction, ObservableCollection<FileCabinet> baskets, int maxDocCount, Action<BasketDocSelectionDlgVM> callback)
        {
            mainInstructionText = mainInstruction;

            this.baskets = baskets;
            this.maxDocCount = maxDocCount;

            this.basketDocuments = new ObservableCollection<Document>();

            if (baskets != null && baskets.Count > 0)
            {
                SelectedBasketIndex = 0;
            }

            this.callback = callback;
        }

        /// <summary>
        /// Will be set to True when the user clicks the Ok button. With this property the caller may determine
        /// if the changes should be applied or not.
        /// </summary>
        public bool ApplyChanges { get; set; }

        /// <summary>
        /// A reference must be provided when this ViewModel is instantiated. When 
        /// the OK button is clicked this reference will be used to get the "OwnerWindow"
        /// Via this mechanism the problem with ChildWindows using overlays (and hence
        /// are not really OwnerWindows, see here: https://silverlight.codeplex.com/workitem/15959)
        /// can be worked around.
        /// </summary>
        public BasketDocSelectionDlg Dialog { get; set; }

        public Visibility ProcessingGridVisibility
        {
            get
            {
                return processingGridVisibility;
            }
            set
            {
                processingGridVisibility = value;
                RaisePropertyChanged("ProcessingGridVisibility");
            }
        }

        public bool IsBasketSelectorEnabled
        {
            get { return isBasketSelectorEnabled; }
            set
            {
                isBasketSelectorEnabled = value;
                RaisePropertyChanged("IsBasketSelectorEnabled");
            }
        }

        public int SelectedBasketIndex
        {
            get
            {
                return selectedBasketIndex;
            }
            set
            {
                // Setting the same index again raises no notification and starts no new fetch.
                if (value == selectedBasketIndex)
                {
                    return;
                }

                selectedBasketIndex = value;

                RaisePropertyChanged("SelectedBasketIndex");
                RaisePropertyChanged("SelectedBasket");

                UpdateBasketDocuments();
            }
        }

        /// <summary>
        /// Maps the index to a basket; an index of -1 gives null.
        /// </summary>
        public FileCabinet SelectedBasket
        {
            get
            {
                FileCabinet sel = null;

                if (SelectedBasketIndex >= 0)
                {
                    sel = Baskets[SelectedBasketIndex];
                }

                return sel;
            }
        }

        public ObservableCollection<FileCabinet> Baskets
        {
            get
            {
                return this.baskets;
            }
            // A non-empty collection selects index 0 and an empty one selects -1. If the index is
            // already 0, the index setter returns early and no new fetch starts.
            set
            {
                this.baskets = value;
                RaisePropertyChanged("Baskets");

                if (Baskets.Count > 0)
                {
                    SelectedBasketIndex = 0;
                }
                else
                {
                    SelectedBasketIndex = -1;
                }
            }
        }

        public Document SelectedBasketDocument
        {
            get
            {
                return selectedBasketDocument;
            }
            // CanApply reads this property, so raising CanExecuteChanged here lets Apply's enabled
            // state follow the selection.
            set
            {
                this.selectedBasketDocument = value;
                RaisePropertyChanged("SelectedBasketDocument");
                RaiseCanExecuteChangedForAllCommands();
            }
        }

        public ObservableCollection<Document> BasketDocuments
        {
            get
            {
                return basketDocuments;
            }
            // Replacing the collection selects its first document, or null when it is empty.
            set
            {
                this.basketDocuments = value;
                RaisePropertyChanged("BasketDocuments");

                if (basketDocuments.Count > 0)
                {
                    SelectedBasketDocument = basketDocuments[0];
                }
                else
                {
                    SelectedBasketDocument = null;
                }
            }
        }

        public string MainInstructionText
        {
            get
            {
                return mainInstructionText;
            }
        }

        /// <summary>
        /// This flag is reset to false before each fetch and set to true only when the result
        /// reports more documents.
        /// </summary>
        public bool BasketContainsMoreDocuments
        {
            get { return basketContainsMoreDocuments; }
            set 
            { 
                basketContainsMoreDocuments = value;
                RaisePropertyChanged("BasketContainsMoreDocuments");
                RaisePropertyChanged("MoreDocumentsWarningVisibility");
            }
        }

        /// <summary>
        /// Derived from BasketContainsMoreDocuments, whose setter raises this property's change
        /// notification as well.
        /// </summary>
        public Visibility MoreDocumentsWarningVisibility
        {
            get
            {
                return BasketContainsMoreDocuments ? Visibility.Visible : Visibility.Collapsed; ;
            }
        }

        public string MoreDocumentsWarningText
        {
            get
            {
                // The localized text receives maxDocCount as its format argument.
                return App.Instance.Localization.GetLocalizedString("DWPC_BasketDocSelectionDlg_txtMoreDocuments", maxDocCount);
            }
        }

        internal override void InitializeCommands()
        {
            base.InitializeCommands();
            // Apply is guarded by CanApply, while Cancel is always executable.
            ApplyCmd = new RelayCommand(OnApply, CanApply);
            CancelCmd = new RelayCommand(OnCancel);
        }

        /// <summary>
        /// ApplyChanges is set and the window is closed before the callback runs, so the callback
        /// can read the outcome and SelectedBasketDocument.
        /// </summary>
        private void OnApply()
        {

            ApplyChanges = true;
            CloseDialog();
            callback(this);
        }

        private void OnCancel()
        {
            ApplyChanges = false;
            CloseDialog();
            callback(this);
        }

        public bool CanApply()
        {
            return (SelectedBasketDocument != null);
        }

        internal override void RaiseCanExecuteChangedForAllCommands()
        {
            ApplyCmd.RaiseCanExecuteChanged();
            CancelCmd.RaiseCanExecuteChanged();
        }

        private void CloseDialog()
        {
            if (Dialog != null)
            {
                Dialog.Close();
            }
        }

        /// <summary>
        /// When no basket is selected, the list simply stays empty and no fetch starts.
        /// </summary>
        private void UpdateBasketDocuments()
        {
            BasketDocuments.Clear();

            if (SelectedBasket != null)
            {
                // The processing grid stays visible until the completion handler collapses it.
                ProcessingGridVisibility = Visibility.Visible;
                GetBasketDocuments(SelectedBasket);
            }
        }

        /// <summary>
        /// The basket selector is disabled for the duration of the fetch and is enabled again in
        /// OnGetBasketDocsFinished.
        /// </summary>
        private void GetBasketDocuments(FileCabinet webBasket)
        {
            IsBasketSelectorEnabled = false;
            BasketContainsMoreDocuments = false;

            // The model receives the rendering service, the basket, the limit and the completion
            // handler; Execute starts the fetch.
            GetBasketDocsModel modelGetBasketDocs = new GetBasketDocsModel(Locator.DocRenderingService, webBasket, maxDocCount, OnGetBasketDocsFinished);
            modelGetBasketDocs.Execute();
        }

        /// <summary>
        /// BeginInvoke moves all of the updates onto the UI dispatcher. On success, documents are
        /// appended to the existing collection and the first one is selected. On failure, the list
        /// stays empty.
        /// </summary>
        private void OnGetBasketDocsFinished(GetBasketDocsResult result)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    ProcessingGridVisibility = Visibility.Collapsed;
                    IsBasketSelectorEnabled = true;

                    if (result.Error == null)
                    {
                        foreach (Document doc in result.Documents)
                        {
                            BasketDocuments.Add(doc);
                        }

                        if (BasketDocuments.Count > 0)
                        {
                            SelectedBasketDocument = BasketDocuments[0];
                        }

                        if (result.BasketContainsMoreDocuments)
                        {
                            BasketContainsMoreDocuments = true;
                        }
                    }
                    else
                    {
                        // A NoSearchDialogFoundException gets a specific localized error that
                        // includes its BasketId, and any other error is passed to
                        // MessageHelper.ShowServiceError along with the whole result.
                        if (result.Error is NoSearchDialogFoundException)
                        {
                            NoSearchDialogFoundException ex = result.Error as NoSearchDialogFoundException;
                            String okBtnText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
                            string titleText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                            string mainText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_NoSearchDialogFound");
                            string secText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_NoSearchDialogFound_sec", ex.BasketId);

                            // The error dialog is queued as a further dispatcher item, so it runs
                            // after the current handler completes.
                            Deployment.Current.Dispatcher.BeginInvoke(() =>
                            {
                                Locator.DialogService.ShowError(titleText, mainText, secText, okBtnText, null);
                            });
                        }
                        else
                        {
                            MessageHelper.ShowServiceError(result);
                        }
                    }
                });
        }
    }
}
