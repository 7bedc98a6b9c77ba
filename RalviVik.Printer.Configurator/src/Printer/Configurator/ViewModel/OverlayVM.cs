/*
 * Keeps the overlay page of a printer configuration in step with the add-overlay activity's list
 * of overlays, exposing checkboxes, thumbnails and file names for binding. There are two overlay
 * slots: slot 1 is stored with target FirstPage or AllPages, and slot 2 with FollowingPages; every
 * getter looks them up again in OverlayConfig.Overlays. A slot is filled from a PDF file dialog or
 * a basket document selector, and then an asynchronous model runs. Its callback closes the
 * processing dialog and, on the dispatcher, refreshes the temporary copies, enables the AddOverlay
 * activity and raises property changes. Unticking a slot removes its overlay from the list but
 * keeps it in a tmp field, so ticking the slot again restores it; navigation resets this state
 * whenever the configuration Guid changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.IO;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Printer.Configurator.Model.PlatformServices;
using RalviVik.Printer.Configurator.Popups;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.WAFServices.DataContracts.Common;


namespace RalviVik.Printer.Configurator.ViewModel
{
    public class OverlayVM : PageVM
    {
        public const string OverlayEditorVMPropertyName = "OverlayEditorVM";

        /// <summary>
        /// Guid of the configuration whose overlay state is loaded; OnNavigatedTo reloads only when
        /// the current header Guid differs, and ClearThumbnailsCache sets it to Guid.Empty to force
        /// that reload.
        /// </summary>
        private Guid CfgID = Guid.Empty;
        /// <summary>
        /// One handle is shared by both slots and both sources, so the completion callbacks close
        /// whichever processing dialog was stored last.
        /// </summary>
        private Guid processingDialogID = Guid.Empty;
        /// <summary>
        /// Filled lazily by CheckForOverlayConfigExistence; every property setter returns early
        /// while it is null.
        /// </summary>
        private AddOverlayActConfig OverlayConfig;
        private ActivityDef OverlayActivity;
        /// <summary>
        /// The last known slot 1 overlay, kept while it is out of the list so that ticking again
        /// can re-add it and FirstPageDoc can still show its file name.
        /// </summary>
        private Overlay tmpFirstPageOverlay;
        private Overlay tmpFollowingPagesOverlay;
        private Boolean overlay1ContextMenuIsOpen;
        private Boolean overlay2ContextMenuIsOpen;
        /// <summary>
        /// Set when a slot is ticked with nothing to restore, so that closing the context menu
        /// without picking a source undoes the tick.
        /// </summary>
        private Boolean overlay1ContextMenuPending;
        private Boolean overlay2ContextMenuPending;
        private ModelVM _overlayEditorVM;

        public OverlayVM(MainViewModel main)
            : base(main)
        {
            // The editor is built from the configuration current at construction; later switches
            // arrive through OnCurrentConfigurationChanged, which rebuilds this same ModelVM.
            var model = new OverlayEditorModel(main.CurrentConfiguration.Model, this);
            this.OverlayEditorVM = new ModelVM(model);
        }

        public RelayCommand AddOverlay1FromFileSystemCmd { get; private set; }
        public RelayCommand AddOverlay2FromFileSystemCmd { get; private set; }
        public RelayCommand AddOverlay1FromWebBasketCmd { get; private set; }
        public RelayCommand AddOverlay2FromWebBasketCmd { get; private set; }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Returning to the page for the same configuration keeps the tmp overlays, including
            // ones the user unticked earlier.
            if (CfgID != Main.CurrentConfiguration.Model.Header.Guid)
            {
                CfgID = Main.CurrentConfiguration.Model.Header.Guid;
                // OverlayConfig must be cleared first, because CheckForOverlayConfigExistence only
                // fetches when the field is null; otherwise the previous configuration's list
                // would stay in use.
                this.OverlayConfig = null;
                this.OverlayActivity = null;
                tmpFirstPageOverlay = null;
                tmpFollowingPagesOverlay = null;
                // This must run before PopulateTempValues, which reads OverlayConfig.Overlays
                // directly; it also creates an empty add-overlay config when the process has none.
                CheckForOverlayConfigExistence();
                PopulateTempValues();
            }
            CheckForMissingSampleDocument();
        }

        /// <summary>
        /// A null argument refreshes both tmp copies, true refreshes only slot 1 and false only
        /// slot 2. Slot 1 prefers a FirstPage overlay over an AllPages one. For example, with one
        /// AllPages and one FollowingPages overlay and a null argument, tmpFirstPageOverlay gets
        /// the AllPages one and tmpFollowingPagesOverlay gets the FollowingPages one. An empty list
        /// changes nothing and raises nothing, so tmp copies survive.
        /// </summary>
        private void PopulateTempValues(Boolean? firstPage = null)
        {
            if (OverlayConfig.Overlays.Count > 0)
            {
                if (firstPage == null || (bool)firstPage)
                {
                    tmpFirstPageOverlay = OverlayConfig.Overlays.Where(o => o.TargetPages == TargetPages.FirstPage).FirstOrDefault();
                    if (tmpFirstPageOverlay == null)
                        tmpFirstPageOverlay = OverlayConfig.Overlays.Where(o => o.TargetPages == TargetPages.AllPages).FirstOrDefault();
                }
                // Lifted negation on the nullable flag; reached only when firstPage is non-null,
                // so the cast cannot see null.
                if (firstPage == null || (bool)!firstPage)
                    tmpFollowingPagesOverlay = OverlayConfig.Overlays.Where(o => o.TargetPages == TargetPages.FollowingPages).FirstOrDefault();
                // All three are raised for either slot because ForFirstPageOnly depends on both.
                RaisePropertyChanged("FirstPageHasOverlay");
                RaisePropertyChanged("ForFirstPageOnly");
                RaisePropertyChanged("FollowingPagesHasOverlay");
            }
        }

        internal override void InitializeCommands()
        {
            base.InitializeCommands();

            this.AddOverlay1FromFileSystemCmd = new RelayCommand(OnAddOverlay1FromFileSystem);
            this.AddOverlay2FromFileSystemCmd = new RelayCommand(OnAddOverlay2FromFileSystem);
            this.AddOverlay1FromWebBasketCmd = new RelayCommand(OnAddOverlay1FromWebBasket);
            this.AddOverlay2FromWebBasketCmd = new RelayCommand(OnAddOverlay2FromWebBasket);
        }

        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();

            // The same three message handlers are unregistered in Cleanup; keep the two lists
            // matching.
            Messenger.Default.Register<PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
            Messenger.Default.Register<UploadConfigPDFsModelResult>(this, OnConfigPDFsUploaded);
            Messenger.Default.Register<MetadataSetEventArgs>(this, OnMetadataSet);
        }

        public override void Cleanup()
        {
            Messenger.Default.Unregister<PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
            Messenger.Default.Unregister<UploadConfigPDFsModelResult>(this, OnConfigPDFsUploaded);
            Messenger.Default.Unregister<MetadataSetEventArgs>(this, OnMetadataSet);
            base.Cleanup();
        }

        internal override void RaiseCanExecuteChangedForAllCommands()
        {
            // nothing yet to do here
        }

        /// <summary>
        /// Only the Guid and tmp copies are reset; the next OnNavigatedTo then sees a different
        /// Guid and also clears OverlayConfig and the activity.
        /// </summary>
        public void ClearThumbnailsCache()
        {
            this.CfgID = Guid.Empty;
            tmpFirstPageOverlay = null;
            tmpFollowingPagesOverlay = null;
        }

        public void PruneOverlayNodes()
        {
            if (OverlayEditorVM != null)
            {
                // The foreach casts every graph to PrinterGraph before calling DeleteOverlayNodes.
                foreach (PrinterGraph graph in OverlayEditorVM.Model.Graphs)
                    graph.DeleteOverlayNodes();
            }
        }

        /// <summary>
        /// The config is created through the factory and registered under ProcessType.AddOverlay
        /// only when the business process lacks one. Both fields are then read back from the
        /// accessor, so a newly added config is used in the same way as an existing one.
        /// </summary>
        private void CheckForOverlayConfigExistence()
        {
            if (this.OverlayConfig == null)
            {
                var processDefAccessor = new ProcessDefAccessor(Main.CurrentConfiguration.Model.BusinessProcess);
                if (processDefAccessor.AddOverlayActConfig == null)
                {
                    var addOverlayActConfig = AddOverlayActConfigFactory.Create();
                    processDefAccessor.AddNewConfig<AddOverlayActConfig>(addOverlayActConfig, ProcessType.AddOverlay);
                }

                this.OverlayConfig = processDefAccessor.AddOverlayActConfig;
                this.OverlayActivity = processDefAccessor.AddOverlayActivityDef;
            }
        }

        /// <summary>
        /// Matches the exact target only, with no fallback; callers that treat AllPages as slot 1
        /// ask for FirstPage first and then AllPages themselves.
        /// </summary>
        private Overlay GetOverlay(TargetPages target)
        {
            if (this.OverlayConfig == null)
                return null;

            if (OverlayConfig.Overlays.Count == 0)
                return null;

            return this.OverlayConfig.Overlays.Where(o => o.TargetPages == target).FirstOrDefault();
        }

        public void OnMetadataSet(MetadataSetEventArgs args)
        {
            // Editor graphs are rebuilt after metadata is set, so the canvas reflects it.
            EditorModel.RecreateGraphs();
        }

        private void OnAddOverlay1FromFileSystem()
        {
            // Clearing the pending flag here means a later close of the context menu no longer
            // runs CancelOverlay1; from now on only the dialog result can undo the tick.
            overlay1ContextMenuPending = false;

            // The completion handlers pass OverlayConfig into the add models, so it has to exist
            // before the dialog opens.
            CheckForOverlayConfigExistence();

            Locator.DialogService.OpenFile("PDF Files (*.pdf)|*.pdf", OnSelectFirstOverlayDlgClosed);
        }

        private void OnAddOverlay2FromFileSystem()
        {
            overlay2ContextMenuPending = false;

            CheckForOverlayConfigExistence();

            Locator.DialogService.OpenFile("PDF Files (*.pdf)|*.pdf", OnSelectFollowingOverlayDlgClosed);
        }

        private void OnAddOverlay1FromWebBasket()
        {
            // Same pattern as the file-system path; both basket commands differ only in the
            // pending flag and the completion callback.
            overlay1ContextMenuPending = false;
            CheckForOverlayConfigExistence();

            String locMsg = App.Instance.Localization.GetLocalizedString("DWPC_BasketDocSelectionDlg_Overlay_mainMsg");
            var basketSelector = new BasketDocSelector(locMsg, Locator.DocRenderingService,
                                                       App.Instance.ConfigSettingsService.Organization,
                                                       100,
                                                       10485760L, 100,
                                                       OnSelectBasketDocForOverlay1Finished);
            basketSelector.Execute();
        }

        private void OnAddOverlay2FromWebBasket()
        {
            overlay2ContextMenuPending = false;

            CheckForOverlayConfigExistence();

            String locMsg = App.Instance.Localization.GetLocalizedString("DWPC_BasketDocSelectionDlg_Overlay_mainMsg");
            var basketSelector = new BasketDocSelector(locMsg, Locator.DocRenderingService,
                                                       App.Instance.ConfigSettingsService.Organization,
                                                       100,
                                                       10485760L, 100,
                                                       OnSelectBasketDocForOverlay2Finished);
            basketSelector.Execute();
        }

        private void OnSelectBasketDocForOverlay1Finished(BasketDocSelectionDlgVM result)
        {
            OnSelectBasketDocFinished(result, BasketDocPurpose.Overlay1);
        }

        private void OnSelectBasketDocForOverlay2Finished(BasketDocSelectionDlgVM result)
        {
            OnSelectBasketDocFinished(result, BasketDocPurpose.Overlay2);
        }

        /// <summary>
        /// A cancelled selection unticks the slot, but the Cancel methods keep the tick when the
        /// slot already has a document. Otherwise slot 2 uses the second rendering service and the
        /// FollowingPages target. Slot 1 uses FirstPage when ForFirstPageOnly is true and AllPages
        /// when it is false. For example, ticking slot 1 while a following-pages overlay exists
        /// makes ForFirstPageOnly true, so the target is FirstPage.
        /// </summary>
        private void OnSelectBasketDocFinished(BasketDocSelectionDlgVM dlgVM, BasketDocPurpose purpose)
        {
            if (dlgVM.ApplyChanges == false)
            {
                if (purpose == BasketDocPurpose.Overlay1)
                    CancelOverlay1();
                else if (purpose == BasketDocPurpose.Overlay2)
                    CancelOverlay2();
            }
            else
            {
                String webBasket = dlgVM.SelectedBasket.Id;
                int webBasketDoc = dlgVM.SelectedBasketDocument.Id;
                Area sizeToPassToServices = Constants.OverlayThumbnailSize;
                IPlatformService service = Locator.OverlayRenderingService;
                if (purpose == BasketDocPurpose.Overlay2)
                    service = Locator.OverlayRenderingService2;

                PrinterGraph graph = OverlayEditorVM.CurrentGraph.Graph as PrinterGraph;
                TargetPages target = ForFirstPageOnly ? TargetPages.FirstPage : TargetPages.AllPages;
                if (purpose == BasketDocPurpose.Overlay2)
                    target = TargetPages.FollowingPages;

                // Showing the processing dialog is queued on the dispatcher, so processingDialogID
                // is assigned when that queued call runs, not before model.Execute.
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    string titleStr = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Processing");
                    string mainMsg = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsg_GettingBasketDoc_main");
                    string additionalMsg = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsg_GettingBasketDoc");
                    processingDialogID = Locator.DialogService.ShowProcessingMessage(titleStr, mainMsg, additionalMsg);
                });

                // The basket document id is passed as its string form alongside the selected
                // document object.
                var model = new GetBasketDocumentModel(purpose, service, dlgVM.SelectedBasketDocument, Main.CurrentConfiguration.Model, OverlayConfig, graph, webBasket, webBasketDoc.ToString(), 10485760L, 100, target, sizeToPassToServices, OnGetBasketDocumentFinished);
                model.Execute();
            }
        }

        /// <summary>
        /// Every UI step is queued on Deployment.Current.Dispatcher, and queued calls run in order,
        /// so the processing dialog is closed before either the error or the success branch runs.
        /// </summary>
        private void OnGetBasketDocumentFinished(GetBasketDocumentResult result)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                Locator.DialogService.CloseProcessingMessage(processingDialogID);
            });

            if (result.Error != null)
            {
                // On failure the slot is unticked (unless it already has a document) before the
                // service error is shown.
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    if (result.Purpose == BasketDocPurpose.Overlay1)
                        CancelOverlay1();
                    else if (result.Purpose == BasketDocPurpose.Overlay2)
                        CancelOverlay2();

                    MessageHelper.ShowServiceError(result);
                });
                return;
            }

            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                // Overlay1 maps to true and Overlay2 to false. This drives both which tmp copy is
                // refreshed and which property group is raised.
                Boolean firstPage = result.Purpose == BasketDocPurpose.Overlay1;
                PopulateTempValues(firstPage);

                Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.PrinterProcess, ProcessType.AddOverlay, true);
                RaisePropertiesChanged(firstPage);
            });
        }

        /// <summary>
        /// A null FileInfo means the dialog was closed without a file, which undoes the tick
        /// through CancelOverlay1.
        /// </summary>
        private void OnSelectFirstOverlayDlgClosed(FileInfo fileInfo)
        {
            if (fileInfo != null)
            {
                ShowProcessingDlg(1);

                // The same target rule as the basket path: FirstPage when slot 2 is in use or slot
                // 1 is already first-page-only, otherwise AllPages.
                TargetPages target = ForFirstPageOnly ? TargetPages.FirstPage : TargetPages.AllPages;
                PrinterGraph graph = OverlayEditorVM.Model.CurrentGraph as PrinterGraph;
                var model = new AddOverlayModel(Locator.OverlayRenderingService, fileInfo,
                                                target, OverlayConfig, graph,
                                                Constants.OverlayThumbnailSize, OnPageOverlayAdded, true);
                model.Execute();
            }
            else
                CancelOverlay1();
        }

        private void CancelOverlay1()
        {
            // The tick is undone only when slot 1 has no file name from either the list or the tmp
            // copy, so cancelling a replacement leaves an existing overlay alone. FirstPageDoc
            // returns String.Empty rather than null when there is nothing.
            if ((FirstPageDoc == null) || (FirstPageDoc == String.Empty))
            {
                // नोट: At this point the user does not even have opened the context menu for Overlay 1 thumbnail.
                // नोट: If the meta data dialog was cancelled we uncheck the cell in the editor canvas...
                overlay1ContextMenuPending = false;
                // Going through the property setter also resets ForFirstPageOnly and disables the
                // AddOverlay activity when slot 2 is empty; the notification is raised again
                // afterwards on the dispatcher.
                FirstPageHasOverlay = false;
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    RaisePropertyChanged("FirstPageHasOverlay");
                });
            }
        }

        /// <summary>
        /// Unlike the basket path, this shows the dialog synchronously, so processingDialogID is
        /// already set when the add model starts. overlayNumber is a formatting argument to the
        /// localized message.
        /// </summary>
        private void ShowProcessingDlg(int overlayNumber)
        {
            string titleStr = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Processing");
            string mainMsg = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsg_RenderOverlay", overlayNumber);
            processingDialogID = Locator.DialogService.ShowProcessingMessage(titleStr, mainMsg, string.Empty);
        }

        private void OnSelectFollowingOverlayDlgClosed(FileInfo fileInfo)
        {
            // Slot 2 always targets FollowingPages and uses the second rendering service.
            if (fileInfo != null)
            {
                ShowProcessingDlg(2);

                PrinterGraph graph = OverlayEditorVM.Model.CurrentGraph as PrinterGraph;
                var model = new AddOverlayModel(Locator.OverlayRenderingService2, fileInfo,
                                                TargetPages.FollowingPages, OverlayConfig, graph,
                                                Constants.OverlayThumbnailSize, OnPageOverlayAdded, false);
                model.Execute();
            }
            else
                CancelOverlay2();
        }

        private void CancelOverlay2()
        {
            // Same rule as CancelOverlay1 for slot 2; ForFirstPageOnly is raised as well because
            // its getter depends on FollowingPagesHasOverlay.
            if ((FollowingPageDoc == null) || (FollowingPageDoc == String.Empty))
            {
                // नोट: At this point the user does not even have opened the context menu for Overlay 2 thumbnail.
                // नोट: If the meta data dialog was cancelled we uncheck the cell in the editor canvas...
                overlay2ContextMenuPending = false;
                FollowingPagesHasOverlay = false;
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    RaisePropertyChanged("FollowingPagesHasOverlay");
                    RaisePropertyChanged("ForFirstPageOnly");
                });
            }
        }

        /// <summary>
        /// In this path the error branch only shows the error, while success enables the activity
        /// before refreshing the tmp copy named by result.ForFirstPage.
        /// </summary>
        private void OnPageOverlayAdded(AddOverlayModelResult result)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                Locator.DialogService.CloseProcessingMessage(processingDialogID);
            });

            if (result.Error != null)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    MessageHelper.ShowServiceError(result);
                });
                return;
            }
            else
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.PrinterProcess, ProcessType.AddOverlay, true);
                    PopulateTempValues(result.ForFirstPage);
                    RaisePropertiesChanged(result.ForFirstPage);
                });
            }
        }

        /// <summary>
        /// Both groups raise ForFirstPageOnlyEnabled and AddOverlayForFollowingPagesEnabled, since
        /// those getters read slot 1 state that a change in either slot can affect.
        /// </summary>
        private void RaisePropertiesChanged(Boolean forFirstPage)
        {
            if (forFirstPage)
            {
                RaisePropertyChanged("FirstPageDoc");
                RaisePropertyChanged("Overlay1Thumbnail");
                RaisePropertyChanged("Overlay1ThumbnailVisibility");
                RaisePropertyChanged("ForFirstPageOnlyEnabled");
                RaisePropertyChanged("AddOverlayForFollowingPagesEnabled");
            }
            else
            {
                RaisePropertyChanged("FollowingPageDoc");
                RaisePropertyChanged("Overlay2Thumbnail");
                RaisePropertyChanged("Overlay2ThumbnailVisibility");
                RaisePropertyChanged("ForFirstPageOnlyEnabled");
                RaisePropertyChanged("AddOverlayForFollowingPagesEnabled");
            }
        }

        public void OnCurrentConfigurationChanged(PropertyChangedMessage<PrinterConfigurationVM> propertyChangedMessage)
        {
            // A null configuration empties the editor. Otherwise the existing ModelVM is rebuilt
            // in place, so no OverlayEditorVM change is raised; overlay state itself reloads on
            // the next navigation through the Guid check.
            if (propertyChangedMessage.NewValue == null)
            {
                this.OverlayEditorVM.Clear();
                return;
            }
            var model = new OverlayEditorModel(propertyChangedMessage.NewValue.Model, this);
            this.OverlayEditorVM.BuildFromModel(model);
        }

        /// <summary>
        /// Both add-enabled getters require a sample document, so both are re-evaluated once one is
        /// set.
        /// </summary>
        public void OnSampleDocumentSet()
        {
            RaisePropertyChanged("AddFirstOverlayEnabled");
            RaisePropertyChanged("AddOverlayForFollowingPagesEnabled");
        }

        public void OnConfigPDFsUploaded(UploadConfigPDFsModelResult result)
        {
            // Uploading the configuration PDFs can change the thumbnail data, so both thumbnails
            // and their visibility are re-read.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                RaisePropertyChanged("Overlay1Thumbnail");
                RaisePropertyChanged("Overlay2Thumbnail");
                RaisePropertyChanged("Overlay1ThumbnailVisibility");
                RaisePropertyChanged("Overlay2ThumbnailVisibility");
            });
        }

        public string MainInstructionText
        {
            get { return Locator.CurrentMode.GetLocalizedString("DWPC_OverlayPage_txtInfo"); }
        }

        public bool AddFirstOverlayEnabled
        {
            get
            {
                OverlayEditorModel model = this.OverlayEditorVM.Model as OverlayEditorModel;
                // Adding is allowed only with a configuration, a sample document and a document
                // rendering service.
                return model.Configuration != null && model.Configuration.GetSampleDocument() != null && Locator.DocRenderingService != null;
            }
        }

        /// <summary>
        /// The getter is true when slot 1 is stored as FirstPage or when slot 2 is in use. For
        /// example, slot 1 stored as AllPages with no slot 2 gives false.
        /// </summary>
        public bool ForFirstPageOnly
        {
            get
            {
                Overlay overlay = GetOverlay(TargetPages.FirstPage);
                if (overlay != null)
                    return true;

                if (FollowingPagesHasOverlay)
                    return true;

                return false;
            }
            set
            {
                // Retargeting is done by removing, changing TargetPages and adding the overlay
                // back, which moves it to the end of the list. The tmp copy is pointed at the same
                // object.
                if (OverlayConfig == null)
                    return;

                Overlay firstOne = GetOverlay(TargetPages.FirstPage);
                Overlay followingView = GetOverlay(TargetPages.AllPages);

                // True turns an AllPages slot 1 overlay into FirstPage; false does the reverse.
                if (value == true)
                {
                    if (followingView != null)
                    {
                        OverlayConfig.Overlays.Remove(followingView);
                        followingView.TargetPages = TargetPages.FirstPage;
                        tmpFirstPageOverlay.TargetPages = TargetPages.FirstPage;
                        OverlayConfig.Overlays.Add(followingView);
                        tmpFirstPageOverlay = followingView;
                    }
                }
                else
                {
                    if (firstOne != null)
                    {
                        OverlayConfig.Overlays.Remove(firstOne);
                        firstOne.TargetPages = TargetPages.AllPages;
                        tmpFirstPageOverlay.TargetPages = TargetPages.AllPages;
                        OverlayConfig.Overlays.Add(firstOne);
                        tmpFirstPageOverlay = firstOne;
                    }
                    // When leaving first-page-only mode, slot 2 is unticked through its setter,
                    // which moves any following-pages overlay into tmpFollowingPagesOverlay.
                    if (this.FirstPageDoc != null)
                        FollowingPagesHasOverlay = false;
                }
                RaisePropertyChanged("FollowingPagesHasOverlay");
                RaisePropertyChanged("AddOverlayForFollowingPagesEnabled");
            }
        }

        /// <summary>
        /// The getter counts slot 1 as present under either target, FirstPage or AllPages.
        /// </summary>
        public bool FirstPageHasOverlay
        {
            get
            {
                Overlay overlay = GetOverlay(TargetPages.FirstPage);
                if (overlay == null)
                    overlay = GetOverlay(TargetPages.AllPages);
                if (overlay != null)
                    return true;

                return false;
            }
            set
            {
                if (OverlayConfig == null)
                    return;

                // Ticking with no tmp copy opens the slot 1 context menu and marks it pending,
                // leaving the list unchanged until a source completes. Ticking with a tmp copy
                // re-adds it, targeted at AllPages when slot 2 is empty and at FirstPage when slot
                // 2 is in use.
                if (value)
                {
                    if (tmpFirstPageOverlay == null)
                    {
                        overlay1ContextMenuPending = true;
                        this.Overlay1ContextMenuIsOpen = true;
                    }
                    else
                    {
                        // नोट: If we are using the first page's overlay for all pages we can't change the setting here.
                        if (FollowingPagesHasOverlay == false)
                            tmpFirstPageOverlay.TargetPages = TargetPages.AllPages;
                        else
                            tmpFirstPageOverlay.TargetPages = TargetPages.FirstPage;
                        OverlayConfig.Overlays.Add(tmpFirstPageOverlay);
                        Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.PrinterProcess, ProcessType.AddOverlay, true);
                    }
                }
                else
                {
                    // Unticking parks the current slot 1 overlay in tmpFirstPageOverlay and
                    // removes it, so a later tick can restore the same file.
                    Overlay overlay = GetOverlay(TargetPages.FirstPage);
                    if (overlay == null)
                        overlay = GetOverlay(TargetPages.AllPages);
                    if (overlay != null)
                    {
                        tmpFirstPageOverlay = overlay;
                        OverlayConfig.Overlays.Remove(overlay);
                    }
                    // At this point slot 1 is already out of the list, so the ForFirstPageOnly
                    // setter finds nothing to retarget. Its call to unset slot 2 then returns
                    // early because slot 2 is already unset.
                    if (FollowingPagesHasOverlay == false)
                        ForFirstPageOnly = false;
                    // The AddOverlay activity stays enabled only while slot 2 still holds an
                    // overlay.
                    if (FollowingPagesHasOverlay == false)
                        Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.PrinterProcess, ProcessType.AddOverlay, false);
                    else
                        Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.PrinterProcess, ProcessType.AddOverlay, true);
                }
                RaisePropertyChanged("FollowingPagesHasOverlay");
                RaisePropertyChanged("AddOverlayForFollowingPagesEnabled");
                RaisePropertyChanged("ForFirstPageOnly");
                RaisePropertyChanged("ForFirstPageOnlyEnabled");
                RaisePropertyChanged("Overlay1Thumbnail");
                RaisePropertyChanged("Overlay1ThumbnailVisibility");
            }
        }

        public bool FollowingPagesHasOverlay
        {
            get
            {
                Overlay overlay = GetOverlay(TargetPages.FollowingPages);
                if (overlay != null)
                    return true;

                return false;
            }
            set
            {
                if (OverlayConfig == null)
                    return;

                // Returning on an unchanged value stops repeated toggling and notification when
                // ForFirstPageOnly or CancelOverlay2 set the same state again.
                if (FollowingPagesHasOverlay == value)
                    return;

                // Ticking either re-adds the tmp copy or opens the slot 2 context menu as pending.
                // In both cases the AddOverlay activity is enabled before any document is chosen.
                if (value)
                {
                    if (tmpFollowingPagesOverlay == null)
                    {
                        overlay2ContextMenuPending = true;
                        this.Overlay2ContextMenuIsOpen = true;
                    }
                    else
                        OverlayConfig.Overlays.Add(tmpFollowingPagesOverlay);
                    Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.PrinterProcess, ProcessType.AddOverlay, true);
                }
                else
                {
                    // Unticking parks the following-pages overlay in tmpFollowingPagesOverlay; the
                    // activity stays enabled only if slot 1 still has an overlay.
                    Overlay overlay = GetOverlay(TargetPages.FollowingPages);
                    if (overlay != null)
                    {
                        tmpFollowingPagesOverlay = overlay;
                        OverlayConfig.Overlays.Remove(overlay);
                    }
                    if (FirstPageHasOverlay == false)
                        Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.PrinterProcess, ProcessType.AddOverlay, false);
                    else
                        Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.PrinterProcess, ProcessType.AddOverlay, true);
                }
                RaisePropertyChanged("Overlay2Thumbnail");
                RaisePropertyChanged("Overlay2ThumbnailVisibility");
                // ForFirstPageOnly is raised later through the dispatcher rather than inline.
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    RaisePropertyChanged("ForFirstPageOnly");
                });
            }
        }

        public Boolean Overlay1ContextMenuIsOpen
        {
            get { return this.overlay1ContextMenuIsOpen; }
            // Closing the menu while the pending flag is still set means no source command ran, so
            // the tick is undone.
            set
            {
                this.overlay1ContextMenuIsOpen = value;
                RaisePropertyChanged("Overlay1ContextMenuIsOpen");
                if ((value == false) && (this.overlay1ContextMenuPending))
                {
                    this.overlay1ContextMenuPending = false;
                    CancelOverlay1();
                }
            }
        }

        public Boolean Overlay2ContextMenuIsOpen
        {
            get { return this.overlay2ContextMenuIsOpen; }
            // Same pending-cancel rule as Overlay1ContextMenuIsOpen, for slot 2.
            set
            {
                this.overlay2ContextMenuIsOpen = value;
                RaisePropertyChanged("Overlay2ContextMenuIsOpen");
                if ((value == false) && (this.overlay2ContextMenuPending))
                {
                    this.overlay2ContextMenuPending = false;
                    CancelOverlay2();
                }
            }
        }

        public bool ForFirstPageOnlyEnabled
        {
            // True whenever slot 1 has an overlay in the list under either target, so the
            // first-page-only switch is usable only once slot 1 is filled.
            get
            {
                Overlay overlay = GetOverlay(TargetPages.AllPages);
                if (overlay == null)
                    overlay = GetOverlay(TargetPages.FirstPage);
                if (overlay != null)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// False without a rendering service or a sample document. It is also false when slot 1
        /// covers all pages. For example, slot 1 stored as AllPages with no slot 2 gives
        /// ForFirstPageOnly false and FirstPageHasOverlay true, so adding a following-pages overlay
        /// is disabled.
        /// </summary>
        public bool AddOverlayForFollowingPagesEnabled
        {
            get
            {
                if (Locator.DocRenderingService == null)
                    return false;

                OverlayEditorModel model = this.OverlayEditorVM.Model as OverlayEditorModel;
                if (model.Configuration == null || model.Configuration.GetSampleDocument() == null)
                    return false;
                
                if (this.ForFirstPageOnly == false && FirstPageHasOverlay == true)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Slot 1 as stored in the list, trying FirstPage before AllPages; null when it is
        /// unticked, even if a tmp copy exists.
        /// </summary>
        public Overlay Overlay1
        {
            get
            {
                Overlay overlay = GetOverlay(TargetPages.FirstPage);
                if (overlay == null)
                    overlay = GetOverlay(TargetPages.AllPages);
                return overlay;
            }
        }

        public Overlay Overlay2
        {
            get
            {
                Overlay overlay = GetOverlay(TargetPages.FollowingPages);
                return overlay;
            }
        }
        
        /// <summary>
        /// Null whenever the overlay, its thumbnail or the thumbnail data is missing; visibility is
        /// decided separately by FirstPageHasOverlay.
        /// </summary>
        public byte[] Overlay1Thumbnail
        {
            get
            {
                byte[] thumbnail = null;
                if ((Overlay1 != null) && (Overlay1.Thumbnail != null) && (Overlay1.Thumbnail.Data != null))
                    thumbnail = Overlay1.Thumbnail.Data;
                return thumbnail;
            }
        }

        public byte[] Overlay2Thumbnail
        {
            get
            {
                byte[] thumbnail = null;
                if ((Overlay2 != null) && (Overlay2.Thumbnail != null) && (Overlay2.Thumbnail.Data != null))
                    thumbnail = Overlay2.Thumbnail.Data;
                return thumbnail;
            }
        }

        public Visibility Overlay1ThumbnailVisibility
        {
            get
            {
                if (FirstPageHasOverlay)
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }

        public Visibility Overlay2ThumbnailVisibility
        {
            get
            {
                if (FollowingPagesHasOverlay)
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Falls back to the tmp copy so the file name stays visible while slot 1 is unticked; with
        /// neither source it returns String.Empty, which the Cancel methods check for.
        /// </summary>
        public String FirstPageDoc
        {
            get
            {
                String doc = String.Empty;
                if ((Overlay1 != null) && (Overlay1.File != null) && (Overlay1.File.MetaData != null))
                    doc = Overlay1.File.MetaData.FileName;
                else if (tmpFirstPageOverlay != null)
                    doc = tmpFirstPageOverlay.File.MetaData.FileName;
                return doc;
            }
        }

        /// <summary>
        /// Same fallback as FirstPageDoc, using Overlay2 and tmpFollowingPagesOverlay.
        /// </summary>
        public String FollowingPageDoc
        {
            get
            {
                String doc = String.Empty;
                if ((Overlay2 != null) && (Overlay2.File != null) && (Overlay2.File.MetaData != null))
                    doc = Overlay2.File.MetaData.FileName;
                else if (tmpFollowingPagesOverlay != null)
                    doc = tmpFollowingPagesOverlay.File.MetaData.FileName;
                return doc;
            }
        }

        public EditorModel EditorModel
        {
            get
            {
                // Null when the editor's model is not an EditorModel, because of the as cast.
                return this.OverlayEditorVM.Model as EditorModel;
            }
        }

        public ModelVM OverlayEditorVM 
        {
            get
            {
                return _overlayEditorVM;
            }
            set
            {
                // A reference-equal assignment is ignored, so rebuilding the same ModelVM in place
                // never raises this property.
                if (_overlayEditorVM == value)
                    return;

                _overlayEditorVM = value;

                RaisePropertyChanged(OverlayEditorVMPropertyName);
            }        
        }
    }
}
