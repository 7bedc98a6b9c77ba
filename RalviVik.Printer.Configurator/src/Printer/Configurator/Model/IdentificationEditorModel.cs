/*
 * Supplies the identification editor with graphs built from the business process's face samples,
 * each paired with a face layout of the recognize process. CreateGraphs and CreateGraph both find
 * a sample's layout position through GetFaceLayoutIndex, which matches FaceSampleGuid in the
 * business recognize config, and then use that same position in the recognize process's
 * FaceLayouts, so the code relies on the two lists lining up by index. Each graph receives the
 * overlays of the business process's add-overlay activity, or null when that activity is absent.
 * Deleting a smart anchor that zones still reference goes through a yes/no dialog before the
 * caller's callback learns the outcome.
 */
using System.Collections.ObjectModel;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.Helpers;
using RalviVik.Silverlight.Controls4;
using RalviVik.Silverlight.GraphicalEditing4;
using System.Collections.Generic;
using System;
using PageInfo = RalviVik.Jobs.Config.PageInfo;

namespace RalviVik.Printer.Configurator.Model
{
    public class IdentificationEditorModel : EditorModel
    {
        /// <summary>
        /// View model notified when a sample document is set; assigned once by the constructor and
        /// not replaced afterwards.
        /// </summary>
        private IdentificationVM pageViewModel;





        public IdentificationEditorModel(

            PrinterConfiguration configuration, IdentificationVM pageViewModel)
            : base(configuration)
        {

            this.pageViewModel = pageViewModel;
        }



        /// <summary>
        /// Only tooltipAddNode is handled here: args[0] is read as a type name, and ItemZone,
        /// BarcodeZone and Anchor each map to a localized key. Any other type name, or a non-string
        /// argument, leaves the result as String.Empty. All other string names fall through to the
        /// base model.
        /// </summary>
        public override string GetTranslation(StringName strName, object[] args)
        {
            string sTranslation = String.Empty;


            switch (strName)
            {
                case StringName.tooltipAddNode:
                    {
                        string typeName = args[0] as string;
                        if (typeName == "ItemZone")
                        {
                            sTranslation = App.Instance.Localization.GetLocalizedString("DWPC_SeparationEditor_tooltipAddZone_sec");
                        }
                        else if (typeName == "BarcodeZone")
                        {
                            sTranslation = App.Instance.Localization.GetLocalizedString("DWPC_SeparationEditor_tooltipAddBarcodeZone_sec");
                        }
                        else if (typeName == "Anchor")
                        {
                            sTranslation = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAddAnchor_sec");
                        }
                    }
                    break;
                default:
                    {
                        sTranslation = base.GetTranslation(strName, args);
                    }
                    break;
            }

            return sTranslation;
        }

        /// <summary>
        /// The definition is deserialized from the resource named by this dotted path, so the
        /// string has to match that resource name exactly.
        /// </summary>
        protected override ModelTypeDefinition GetModelTypeDefinition()
        {
            return DeserializeModelTypeDefinition("RalviVik.Printer.Configurator.Model.GraphicalEditors.ModelTypeDefinitions.IdentificationEditorDef.xml");
        }

        /// <summary>
        /// Builds the graph for one position in the business process's FaceSamples and returns null
        /// when the configuration, the sample at that position or a matching layout is missing.
        /// Example: faceLayoutIndex 1 picks the second sample; if business layout 2 carries that
        /// sample's Guid, the graph uses layout 2 of the recognize process. Unlike CreateGraphs, a
        /// virtual layout is not skipped here.
        /// </summary>
        public override Graph CreateGraph(int faceLayoutIndex)
        {
            IdentificationGraph graph = null;

            if (Configuration != null && Configuration.BusinessProcess != null)
            {
                ProcessDefAccessor recProcAccess = new ProcessDefAccessor(Configuration.RecognizeProcess);
                RecognizeActConfig recActConfig = recProcAccess.RecognizeActConfig;

                ProcessDefAccessor busProcAccess = new ProcessDefAccessor(Configuration.BusinessProcess);
                RecognizeActConfig busRecActConfig = busProcAccess.RecognizeActConfig;
                AddOverlayActConfig addOverlayConfig = busProcAccess.AddOverlayActConfig;

                // Stays null when the business process has no add-overlay activity.
                ObservableCollection<Overlay> overlays = null;
                if (addOverlayConfig != null)
                {
                    overlays = addOverlayConfig.Overlays;
                }

                // The count check guards only FaceSamples; recActConfig is used without a null check.
                if (busRecActConfig != null && busRecActConfig.Body != null && busRecActConfig.Body.FaceSamples != null &&
                    faceLayoutIndex < busRecActConfig.Body.FaceSamples.Count)
                {
                    FaceSample faceSample = busRecActConfig.Body.FaceSamples[faceLayoutIndex];
                    PageInfo pageInfo = busRecActConfig.GetPageInfo(faceSample);
                    // The layout is found through the sample's layout index, as in CreateGraphs.
                    int layoutIndex = GetFaceLayoutIndex(busRecActConfig, faceSample);

                    // The index comes from the business layouts but selects from the recognize
                    // process's layouts, so the bound is checked against the recognize list.
                    if (layoutIndex >= 0 && recActConfig.Body.FaceLayouts.Count > layoutIndex)
                    {
                        graph = new IdentificationGraph(Locator.CurrentMode, this,
                                                        recActConfig, recActConfig.Body.FaceLayouts[layoutIndex],
                                                        pageInfo, overlays, faceSample);
                    }
                }
            }

            return graph;
        }

        /// <summary>
        /// Walks the business FaceSamples in order and adds a graph for each sample whose layout is
        /// found, is not virtual and exists at the same index in the recognize process. Samples
        /// that fail any check are skipped silently, so the result can be shorter than FaceSamples
        /// or empty.
        /// </summary>
        protected override ObservableCollection<Graph> CreateGraphs()
        {
            ObservableCollection<Graph> graphs = new ObservableCollection<Graph>();

            if (Configuration != null && Configuration.BusinessProcess != null && Configuration.RecognizeProcess != null)
            {
                ProcessDefAccessor recProcAccess = new ProcessDefAccessor(Configuration.RecognizeProcess);
                RecognizeActConfig recActConfig = recProcAccess.RecognizeActConfig;
                if (recActConfig != null)
                {
                    ProcessDefAccessor busProcAccess = new ProcessDefAccessor(Configuration.BusinessProcess);
                    RecognizeActConfig busRecActConfig = busProcAccess.RecognizeActConfig;

                    AddOverlayActConfig addOverlayConfig = busProcAccess.AddOverlayActConfig;

                    // Every graph built in this loop receives this same collection instance, or
                    // null.
                    ObservableCollection<Overlay> overlays = null;
                    if (addOverlayConfig != null)
                    {
                        overlays = addOverlayConfig.Overlays;
                    }

                    if (busRecActConfig != null && busRecActConfig.Body != null && busRecActConfig.Body.FaceSamples != null)
                    {
                        foreach (FaceSample faceSample in busRecActConfig.Body.FaceSamples)
                        {
                            int faceLayoutIndex = GetFaceLayoutIndex(busRecActConfig, faceSample);
                            // -1 means no business layout references this sample's Guid.
                            if (faceLayoutIndex < 0)
                            {
                                continue;
                            }
                            // The virtual flag is read from the business layout, while the graph
                            // itself is built from the recognize layout at the same index.
                            FaceLayout busFaceLayout = busRecActConfig.Body.FaceLayouts[faceLayoutIndex];
                            if (!busFaceLayout.IsVirtual && faceLayoutIndex >= 0 && recActConfig.Body.FaceLayouts.Count > faceLayoutIndex)
                            {
                                PageInfo pageInfo = busRecActConfig.GetPageInfo(faceSample);
                                IdentificationGraph graph = new IdentificationGraph(Locator.CurrentMode, this,
                                                                                    recActConfig, recActConfig.Body.FaceLayouts[faceLayoutIndex],
                                                                                    pageInfo, overlays, faceSample);
                                graphs.Add(graph);
                            }
                        }
                    }
                }
            }

            return graphs;
        }

        /// <summary>
        /// The fit mode is switched only after the base model and the page view model have handled
        /// the new sample document.
        /// </summary>
        public override void OnSampleDocumentSet()
        {
            base.OnSampleDocumentSet();

            pageViewModel.OnSampleDocumentSet();
            ModelVM.Tools.AutoFitMode = AutoPageFitMode.PageHeight;
        }

        /// <summary>
        /// Linear search over the given config's FaceLayouts for the first layout whose
        /// FaceSampleGuid equals the sample's Guid. Returns -1 when none match or the list is
        /// empty. Callers pass the business config, so the index refers to that config's layout
        /// list.
        /// </summary>
        private int GetFaceLayoutIndex(RecognizeActConfig recActConfig, FaceSample faceSample)
        {
            int returnIndex = -1;

            for (int i = 0; i < recActConfig.Body.FaceLayouts.Count; i++)
            {
                if (recActConfig.Body.FaceLayouts[i].FaceSampleGuid == faceSample.Guid)
                {
                    returnIndex = i;
                    break;
                }
            }

            return returnIndex;
        }

        /// <summary>
        /// DoDelete starts equal to CanDelete, so requests that need no confirmation keep that
        /// outcome. Only a deletable SmartAnchorNode whose anchor is still used by zones opens the
        /// dialog. In that case callback runs later from the dialog's result handler rather than
        /// before this method returns, so callers must wait for the callback instead of reading
        /// DoDelete right after the call.
        /// </summary>
        public override void ShowNodeDeletionDialog(DeleteNodeRequest request, Action<DeleteNodeRequest> callback)
        {
            request.DoDelete = request.CanDelete;

            #region Confirm Dialog

            bool showConfirmDlg = false;
            string dlgTitle = String.Empty;
            string dlgMainMsg = String.Empty;
            string dlgSecondMsg = String.Empty;

            Node deletedNode = request.NodeToBeDeleted.Node;
            if (request.CanDelete && deletedNode is SmartAnchorNode)
            {
                SmartAnchorNode node = deletedNode as SmartAnchorNode;

                ProcessDefAccessor recProcAccess = new ProcessDefAccessor(Configuration.RecognizeProcess);
                RecognizeActConfig recActConfig = recProcAccess.RecognizeActConfig;

                // Zones referencing the anchor by its definition Guid; their names are listed in
                // the confirmation text.
                List<SourceZoneDef> zones = recActConfig.GetZoneDefsByAnchor(node.Anchor.DefGuid) as List<SourceZoneDef>;
                if (zones.Count > 0)
                {
                    showConfirmDlg = true;
                    AnchorDef anchorDef = recActConfig.GetAnchorDef(node.Anchor);
                    string itemTitle = anchorDef.Name;

                    BulletedList zoneList = new BulletedList();
                    foreach (ZoneDef zone in zones)
                    {
                        zoneList.Add(zone.Name);
                    }

                    dlgTitle = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Confirmation");
                    dlgMainMsg = App.Instance.Localization.GetLocalizedString("DWPC_Confirm_DeleteAnchor_mainMsg");
                    // The secondary message receives the anchor's name and the bulleted zone names
                    // as its format arguments.
                    dlgSecondMsg = App.Instance.Localization.GetLocalizedString("DWPC_Confirm_DeleteAnchor_secMsg", itemTitle, zoneList.FormattedText);
                }
            }

            if (showConfirmDlg == true)
            {
                string strBtnYesName = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnYes");
                string strBtnNoName = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnNo");
                Locator.DialogService.ShowConfirmation(
                    dlgTitle,
                    dlgMainMsg,
                    dlgSecondMsg,
                    strBtnYesName, strBtnNoName, "",
                    (e) =>
                    {
                        // Only the Yes button confirms; any other result keeps the node.
                        request.DoDelete = e.DialogResult == NotificationWindowButtonType.Yes;
                        callback(request);
                    });
            }
            else
            {
                callback(request);
            }

            #endregion
        }
    }
}
