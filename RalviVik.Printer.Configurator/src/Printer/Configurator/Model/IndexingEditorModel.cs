/*
 * Builds and manages the indexing editor's graphs from the business process's recognition, index
 * and overlay configuration, read through ProcessDefAccessor, with one IndexingGraph per face
 * sample whose face layout can be resolved. The model type definition XML is picked by the current
 * mode's name. Virtual pages (face layouts flagged IsVirtual) drive HavePage and the metadata
 * button: the button is enabled only while some graph is virtual and the current one is not, and
 * clicking it jumps to the last graph. Deleting a zone-to-target link goes through a confirmation
 * dialog before the caller's callback runs. Sample document changes are forwarded to the page view
 * model, its EPanelVM and every graph.
 */
using System;
using RalviVik.Jobs.Config;
using RalviVik.Silverlight.GraphicalEditing4;
using System.Collections.ObjectModel;
using RalviVik.Printer.Configurator.ViewModel;
using System.Windows;
using RalviVik.Silverlight.Controls4;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.Printer.Configurator.Infrastructure;
using PageInfo = RalviVik.Jobs.Config.PageInfo;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Model of the Indexing "page".
    /// </summary>
    public class IndexingEditorModel : IndexingBaseEditorModel
    {
        #region Fields

        /// <summary>
        /// Kept with its concrete IndexingVM type because OnSampleDocumentSet and IndexingGraph
        /// need members the base view model type does not expose, such as EPanelVM and
        /// GetFileCabinetField.
        /// </summary>
        private IndexingVM pageViewModel;

        #endregion

        #region CTor

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        public IndexingEditorModel(PrinterConfiguration configuration, IndexingVM pageViewModel)
            : base(configuration, pageViewModel)
        {
            this.pageViewModel = pageViewModel;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Provides access to the Page viewmodel that relates to this model.
        /// </summary>
        public IndexingVM PageViewModel
        {
            get { return pageViewModel; }
        }

        #endregion

        #region Abstract member implementation

        /// <summary>
        /// Gets the ModelTypeDefinition.
        /// </summary>
        protected override RalviVik.Silverlight.GraphicalEditing4.ModelTypeDefinition GetModelTypeDefinition()
        {
            // Only the exact mode name "Import" selects the import definition; every other mode
            // name falls through to the printer definition.
            if (Locator.CurrentMode.Name == "Import")
            {
                // we're in Import Mode
                return DeserializeModelTypeDefinition("RalviVik.Printer.Configurator.Model.GraphicalEditors.ModelTypeDefinitions.IndexingEditorDef_IMPORT.xml");
            }

            // we are in printer or export or upload mode
            return DeserializeModelTypeDefinition("RalviVik.Printer.Configurator.Model.GraphicalEditors.ModelTypeDefinitions.IndexingEditorDef_PRINTER.xml");
        }

        /// <summary>
        /// The argument indexes FaceSamples, not FaceLayouts. The layout is resolved from the
        /// chosen sample. The result is null when configuration is missing, the index is past the
        /// last sample, or the sample matches no layout.
        /// </summary>
        public override RalviVik.Silverlight.GraphicalEditing4.Graph CreateGraph(int faceLayoutIndex)
        {
            IndexingGraph resultGraph = null;


            if (Configuration != null && Configuration.BusinessProcess != null)
            {
                ProcessDefAccessor da = new ProcessDefAccessor(Configuration.BusinessProcess);
                RecognizeActConfig recActConfig = da.RecognizeActConfig;
                IndexActConfig indexActConfig = da.IndexActConfig;

                // there may not be a sample, in which case we don't display graphs
                AddOverlayActConfig aoActConfig = da.AddOverlayActConfig;
                // Overlays stay null when the process has no AddOverlayActConfig; graphs are still
                // built, just without overlays.
                ObservableCollection<Overlay> overlays = null;
                if (aoActConfig != null)
                    overlays = aoActConfig.Overlays;

                // The index is checked only against FaceSamples; the layout is looked up from the
                // sample itself.
                if (indexActConfig != null &&
                    recActConfig != null &&
                    recActConfig.Body != null &&
                    recActConfig.Body.FaceSamples != null &&
                    faceLayoutIndex < recActConfig.Body.FaceSamples.Count)
                {
                    // For example, index 2 with three samples picks the third sample, whose layout
                    // index from GetFaceLayoutIndex may be any value, such as 0.
                    FaceSample sample = recActConfig.Body.FaceSamples[faceLayoutIndex];
                    int layoutIndex = GetFaceLayoutIndex(recActConfig, sample);
                    // A negative layout index means the sample matches no layout, so no graph is
                    // built and null is returned.
                    if (layoutIndex >= 0)
                    {
                        FaceLayout faceLayout = recActConfig.Body.FaceLayouts[layoutIndex];
                        PageInfo pageInfo = recActConfig.GetPageInfo(sample);
                        resultGraph = new IndexingGraph(Locator.CurrentMode, this, recActConfig, indexActConfig, faceLayout, pageInfo, overlays, sample);
                    }
                }
            }

            return resultGraph;
        }

        /// <summary>
        /// Creates the graphs from the RecognizeActConfig class.
        /// </summary>
        protected override ObservableCollection<RalviVik.Silverlight.GraphicalEditing4.Graph> CreateGraphs()
        {
            // Samples without a resolvable layout are skipped, so graph positions can drift from
            // sample positions. With samples A, B and C, where B is unresolved, the graphs are [A,
            // C], and graph 1 belongs to sample 2.
            int pageIndex;
            IndexingGraph resultGraph;
            ObservableCollection<RalviVik.Silverlight.GraphicalEditing4.Graph> graphs = new ObservableCollection<RalviVik.Silverlight.GraphicalEditing4.Graph>();

            if (Configuration != null && Configuration.BusinessProcess != null)
            {
                ProcessDefAccessor da = new ProcessDefAccessor(Configuration.BusinessProcess);
                RecognizeActConfig recActConfig = da.RecognizeActConfig;
                IndexActConfig indexActConfig = da.IndexActConfig;

                // there may not be a sample, in which case we don't display graphs
                AddOverlayActConfig aoActConfig = da.AddOverlayActConfig;
                ObservableCollection<Overlay> overlays = null;
                if (aoActConfig != null)
                    overlays = aoActConfig.Overlays;

                if (indexActConfig != null &&
                    recActConfig != null &&
                    recActConfig.Body != null &&
                    recActConfig.Body.FaceSamples != null)
                {
                    foreach (Jobs.Config.FaceSample faceSample in recActConfig.Body.FaceSamples)
                    {
                        pageIndex = GetFaceLayoutIndex(recActConfig, faceSample);

                        if (pageIndex >= 0)
                        {
                            var pageInfo = recActConfig.GetPageInfo(faceSample);
                            resultGraph = new IndexingGraph(Locator.CurrentMode, this, recActConfig, indexActConfig, recActConfig.Body.FaceLayouts[pageIndex], pageInfo, overlays, faceSample);
                            graphs.Add(resultGraph);
                        }
                    }
                }
            }

            // An empty collection, never null, is returned when the process or its configs are
            // missing.
            return graphs;
        }

        /// <summary>
        /// Gets a bool value indicating if the model contains any graph representing a page that has a layout defined.
        /// </summary>
        public override bool HavePage
        {
            get
            {
                // A virtual current page counts as a page even when the base check finds no
                // layout-backed graph.
                return base.HavePage || CurrentPageIsVirtual;
            }
        }

        public override bool CurrentPageIsVirtual
        {
            get
            {
                // With no current graph there is nothing to test, so the page is reported as not
                // virtual.
                if (CurrentGraph == null)
                    return false;

                bool retValue = base.CurrentPageIsVirtual;

                // Relies on ModelVM.CurrentGraphIndex pointing at the same graph as CurrentGraph.
                int idx = ModelVM.CurrentGraphIndex;
                IndexingGraph current = Graphs[idx] as IndexingGraph;

                // The base result is kept, and the face layout's IsVirtual flag can only turn it
                // to true.
                retValue = retValue || (current.FaceLayout != null && current.FaceLayout.IsVirtual);

                return retValue;
            }
        }

        public override bool ContainsVirtualPage
        {
            get
            {
                IndexingGraph graph;
                bool retValue = false;

                // Null entries are skipped and the scan stops at the first virtual layout. An
                // empty Graphs collection yields false.
                foreach (var g in Graphs)
                {
                    if (g != null)
                    {
                        graph = g as IndexingGraph;

                        if (graph.FaceLayout != null && graph.FaceLayout.IsVirtual)
                        {
                            retValue = true;
                            break;
                        }
                    }
                }

                return retValue;
            }
        }

        public override bool IsMetadataButtonEnabled
        {
            get
            {
                // For example, with graphs [real, real, virtual] and current index 0, this yields
                // true && true, so the button is enabled; on index 2 CurrentPageIsVirtual is true,
                // so it is disabled.
                return (ContainsVirtualPage && !CurrentPageIsVirtual);
            }
        }

        public override bool IsMetadataButtonChecked
        {
            get
            {
                // The checked state simply mirrors whether the current page is virtual;
                // assignments through the setter have no effect.
                bool retValue = CurrentPageIsVirtual;
                
                return retValue;
            }
            set
            {
                // nothing do to here, the value is calculated
            }
        }

        protected override void OnMetadataButtonClicked()
        {
            // GotoGraph never gets -1 here: an empty Graphs collection makes ContainsVirtualPage
            // false, so IsMetadataButtonEnabled is false.
            if (IsMetadataButtonEnabled && !CurrentPageIsVirtual)
            {
                // select the last graph
                GotoGraph(Graphs.Count - 1);
            }
        }

        /// <summary>
        /// Called from the VM when the SampleDocument has been (re-)set.
        /// </summary>
        public override void OnSampleDocumentSet()
        {
            // Order matters: the base model reacts first, then the page view model, then the
            // optional EPanelVM, then each graph.
            base.OnSampleDocumentSet();

            // Setting the SampleDocument will change the looks of 
            // Indexing nodes and edges.
            pageViewModel.OnSampleDocumentSet();
            if (pageViewModel.EPanelVM != null)
            {
                pageViewModel.EPanelVM.OnSampleDocumentSet();
            }

            // Also the graphs inside the model need to react to this.
            foreach (IndexingGraph g in Graphs)
            {
                // The foreach casts every entry to IndexingGraph, so the collection is expected to
                // hold only IndexingGraph instances.
                g.MoveElementsIntoPage();
            }
        }

        public override void ShowLinkDeletionDialog(Silverlight.GraphicalEditing4.DeleteLinkRequest request, System.Action<DeleteLinkRequest> callback)
        {
            // This default is what the callback receives whenever no confirmation dialog is shown.
            request.DoDelete = request.CanDelete;

            bool showDialog = false;
            string dialogHeader = string.Empty;
            string dialogMessage = string.Empty;
            string dialogSecondaryMessage = string.Empty;

            // The dialog applies only to a deletable SmartConnectionLink from a ZoneNode to a
            // ConnectionTargetNode; every other link goes straight to the callback.
            var link = request.LinkToBeDeleted.Link;

            // Only if we're actually deleting a SmartConnectionLink between 
            // a ZoneNode and a ConnectionTarget show that message.
            if (link is SmartConnectionLink &&
                link.SourceNode is ZoneNode &&
                link.TargetNode is ConnectionTargetNode &&
                request.CanDelete)
            {
                showDialog = true;
                ZoneNode zoneNode = link.SourceNode as ZoneNode;
                SmartConnectionLink scl = link as SmartConnectionLink;

                var da = new ProcessDefAccessor(Configuration.BusinessProcess);
                var ra = da.RecognizeActConfig;

                // The source zone definition's name and the field's DlgLabel are filled into the
                // secondary message so the user sees which zone and field lose their connection.
                SourceZoneDef szd = ra.GetSourceZoneDef(zoneNode.Zone.DefGuid);

                ObservableCollection<Connection> connTarget = ra.GetConnectionTarget(scl.Connection);
                RecognitionField rf = ra.GetField(connTarget);

                dialogHeader = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Confirmation");
                dialogMessage = App.Instance.Localization.GetLocalizedString("DWPC_Confirm_DeleteLink_mainMsg");
                dialogSecondaryMessage = App.Instance.Localization.GetLocalizedString("DWPC_Confirm_DeleteLink_secMsg", szd.Name, rf.DlgLabel);
            }

            if (showDialog)
            {
                string btn1Caption = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnYes");
                string btn2Caption = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnNo");

                // The callback runs from the dialog's result handler, so the request may not be
                // settled when this method returns.
                Locator.DialogService.ShowConfirmation(dialogHeader, dialogMessage, dialogSecondaryMessage, btn1Caption, btn2Caption, "", (e) =>
                    {
                        // DoDelete becomes true only when the dialog reports Button2; any other
                        // result leaves the link in place.
                        request.DoDelete = e.DialogResult == NotificationWindowButtonType.Button2;

                        callback.Invoke(request);
                        return;
                    });
            }
            else
            {
                // No dialog is needed, so the request goes back at once with DoDelete equal to
                // CanDelete.
                callback.Invoke(request);
            }
        }

        /// <summary>
        /// Returns the recognition field's DlgLabel, or an empty string when the connection maps to
        /// no field.
        /// </summary>
        protected override string GetTargetName(Connection connection)
        {
            string displayName = string.Empty;

            var da = new ProcessDefAccessor(Configuration.BusinessProcess);
            var ra = da.RecognizeActConfig;
            RecognitionField rf = ra.GetField(connection);

            if (rf != null)
            {
                displayName = rf.DlgLabel;
            }

            return displayName;
        }

        protected override RecognizeActConfig RecognizeActConfig
        {
            get
            {
                // A new accessor is built on every read, so the value always reflects the current
                // Configuration.BusinessProcess and nothing is cached.
                var da = new ProcessDefAccessor(Configuration.BusinessProcess);
                var ra = da.RecognizeActConfig;

                return ra;
            }
        }

        #endregion

    }
}
