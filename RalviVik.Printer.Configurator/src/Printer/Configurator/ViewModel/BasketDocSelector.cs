/*
 * Runs a basket-selection flow for one organization. Execute shows a processing message and starts
 * a GetBasketsModel request. OnGetBasketsFinished closes that message, then shows either the
 * basket/document selection dialog or an error dialog. Every UI step is posted through
 * Deployment.Current.Dispatcher.BeginInvoke. processingDialogID is the state that links showing
 * and closing the processing message. Whichever dialog appears, closing it hands the current dlgVM
 * to the caller's callback, so Execute must be called after construction for the callback to ever
 * run.
 */
using RalviVik.Platform.Contracts.Model;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;
using RalviVik.Printer.Configurator.Model.PlatformServices;
using RalviVik.Printer.Configurator.Popups;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Printer.Configurator.ViewModel
{
    using FileCabinet = RalviVik.Platform.Contracts.Model.FileCabinet;
    public class BasketDocSelector : VM
    {
        private Action<BasketDocSelectionDlgVM> callback;

        /// <summary>
        /// Set inside Execute's dispatched action and read by OnGetBasketsFinished to close the
        /// same processing message.
        /// </summary>
        private Guid processingDialogID;

        private string mainInstructionText;

        private IPlatformService platformService;

        private BasketDocSelectionDlgVM dlgVM;

        private string organizationName;

        private int maxDocCount = -1;

        private long maxDocSize = -1;

        private int maxDocPageCount = -1;

        #region Construction

        public BasketDocSelector(String mainInstruction, IPlatformService platformService, string orgName, int maxDocCount,  long maxDocSize, int maxDocPageCount,  Action<BasketDocSelectionDlgVM> callback)
        {
            mainInstructionText = mainInstruction;
            this.callback = callback;
            this.platformService = platformService;
            this.maxDocCount = maxDocCount;
            this.maxDocSize = maxDocSize;
            this.maxDocPageCount = maxDocPageCount;
            organizationName = orgName;
            // Placeholder view model with no basket list and no close handler. If the basket
            // request fails, the error path returns this instance through the callback, so the
            // caller gets a non-null view model whose ApplyChanges is false.
            dlgVM = new BasketDocSelectionDlgVM(mainInstruction, null, maxDocCount, null);
            dlgVM.ApplyChanges = false;
        }

        #endregion

        public void Execute()
        {
            // The request is started inside the dispatched action, so the processing message is
            // already requested before GetBasketsModel runs.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                string title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Processing");
                string text = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsg_GettingBaskets");
                string secondaryText = string.Empty;

                processingDialogID = Locator.DialogService.ShowProcessingMessage(title, text, secondaryText);

                GetBasketsModel model = new GetBasketsModel(platformService, organizationName, OnGetBasketsFinished);
                model.Execute();
            });
        }

        private void OnGetBasketsFinished(GetBasketsResult result)
        {
            // The close is queued before any dialog posted below, so it runs before the selection
            // or error dialog is shown.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                Locator.DialogService.CloseProcessingMessage(processingDialogID);
            });
            if (result.Error == null)
            {
                // The basket list is copied into an ObservableCollection here, before it is handed
                // to the dispatched action that builds the dialog view model.
                ObservableCollection<FileCabinet> basketList = new ObservableCollection<FileCabinet>(result.WebBaskets);

                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    // Replaces the constructor's placeholder, so the callback later receives this
                    // view model, which holds the loaded baskets and the close handler.
                    this.dlgVM = new BasketDocSelectionDlgVM(mainInstructionText, basketList, maxDocCount, OnBasketDocSelectionDlgClosed);
                    Locator.DialogService.ShowBasketDocSelectionDlg(this.dlgVM);
                });
            }
            else
            {
                string okBtnText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
                string titleText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
                string mainText = String.Empty;
                string secText = String.Empty;

                // Maps the error to localized texts: an unknown organization gets one pair, and a
                // missing file cabinet or web basket gets another. Any other exception leaves
                // mainText empty and is shown by MessageHelper.ShowServiceError.
                if (result.Error is OrganizationNotFoundException)
                {
                    mainText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_OrgNotFound");
                    secText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_OrgNotFound_sec");
                }
                else if (result.Error is NoFileCabinetAvailableException ||
                    result.Error is NoWebBasketAvailableException)
                {
                    mainText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_NoBasketFound");
                    secText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_NoBasketFound_sec");
                }

                if (!String.IsNullOrEmpty(mainText))
                {
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        Locator.DialogService.ShowError(titleText, mainText, secText, okBtnText, OnErrorClosed);
                    });
                }
                else
                {
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        MessageHelper.ShowServiceError(result, OnErrorClosed);
                    });
                }
            }
        }

        /// <summary>
        /// Passes the field, not a value from args. On this path it is still the constructor's
        /// placeholder view model.
        /// </summary>
        private void OnErrorClosed(INotificationMessageArgs args)
        {
            callback(this.dlgVM);
        }

        /// <summary>
        /// Ignores its parameter and passes the field, which on this path is the instance created
        /// in OnGetBasketsFinished.
        /// </summary>
        private void OnBasketDocSelectionDlgClosed(BasketDocSelectionDlgVM dlgVM)
        {
            callback(this.dlgVM);
        }
    }
}
