/*
 * Drives the separation editor by building one SeparationGraph per non-virtual indexing face
 * layout. Each graph is paired with the indexing page info and overlays and, when it exists, the
 * matching layout of the separate recognition config. Graphs can be created before any separate
 * process exists: SetupSeparateProcess creates it and binds every graph to it, while
 * ClearSeparateProcess removes it and unbinds them. GetFaceLayoutIndex matches layouts to face
 * samples by Guid, and the separate config is expected to mirror the indexing layouts position by
 * position. The page view model is notified on graph switches and sample document changes, and
 * deleting an anchor asks for confirmation when zones still reference it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

using System.Collections.Generic;
using System.Collections.ObjectModel;

using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Silverlight.WAFClient;
using RalviVik.Silverlight.Controls4;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Infrastructure.Modes;

using RalviVik.Printer.Configurator.Helpers;
using RalviVik.Printer.Configurator.ViewModel;

using DWFC = RalviVik.WAFServices.DataContracts.FileCabinet;
using PageInfo = RalviVik.Jobs.Config.PageInfo;

namespace RalviVik.Printer.Configurator.Model
{
    public class SeparationEditorModel : EditorModel 
    {
        /// <summary>
        /// View model told about page-type, grid-visibility and sample-document changes. It must be
        /// non-null, since both notification paths call it directly.
        /// </summary>
        RalviVik.Printer.Configurator.ViewModel.SeparationVM pageViewModel;

        public SeparationEditorModel(PrinterConfiguration configuration, RalviVik.Printer.Configurator.ViewModel.SeparationVM pageViewModel)
            : base(configuration)
        {
            this.pageViewModel = pageViewModel;
        }

        protected override void OnGraphIndexChanged(int oldIndex, int newIndex)
        {
            // Make sure that the zones grid refreshes its content,
            // if a new graph is displayed.
            base.OnGraphIndexChanged(oldIndex, newIndex);
            this.pageViewModel.RaisePageTypeChanged();
            this.pageViewModel.RaiseElementsGridVisibilityChanged();
        }

        /// <summary>
        /// Creates the separate process through the configuration, then points every existing graph
        /// at its recognition config and face layout. SeparationGraph.AddNode calls this when a
        /// graph still lacks either of them. Every entry in Graphs is expected to be a
        /// SeparationGraph.
        /// </summary>
        internal void SetupSeparateProcess()
        {
            SeparationGraph separationGraph;

            SeparatePrinterProcessDef separateProcessDef = Configuration.SetupSeparateProcess();

            ProcessDefAccessor separateProcessDefAccessor = new ProcessDefAccessor(separateProcessDef);
            RecognizeActConfig separateRecActCfg = separateProcessDefAccessor.RecognizeActConfig;
            RecognizeActConfig indexingRecActCfg = new ProcessDefAccessor(Configuration.BusinessProcess).RecognizeActConfig;

            // The separation config keeps one face layout per indexing face layout, virtual ones
            // included, matched by position; a count mismatch would bind graphs to the wrong
            // layouts, so it is rejected before anything is assigned.
            if (indexingRecActCfg.Body.FaceLayouts.Count != separateRecActCfg.Body.FaceLayouts.Count)
            {
				throw new InvalidOperationException("Cannot setup a SeparatePrinterProcessDef. The number of pages in the SeparationEditorModel does not correspond with the number of pages in the IndexingEditorModel.");
			}

            // For example, with indexing layouts [virtual V, real R] only R has a graph, so
            // Graphs[0] belongs to R and receives separate layout 1, not 0.
            for (int pageIndex = 0; pageIndex < Graphs.Count; pageIndex++)
            {
                separationGraph = Graphs[pageIndex] as SeparationGraph;

                separationGraph.RecognizeActConfig = separateRecActCfg;
                // Each graph takes the separate layout at the index of its indexing layout, as
                // CreateGraphs does; virtual layouts have no graph, so positions can differ.
                separationGraph.FaceLayout = separateRecActCfg.Body.FaceLayouts[GetFaceLayoutIndex(indexingRecActCfg, separationGraph.FaceSample)];
            }
        }

        /// <summary>
        /// Reverses SetupSeparateProcess: once the configuration drops the separate process, each
        /// graph loses its config and layout. The next AddNode on any graph then sets the process
        /// up again.
        /// </summary>
        internal void ClearSeparateProcess()
        {
            Configuration.ClearSeparateProcess();

            foreach (SeparationGraph separationGraph in Graphs)
            {
                separationGraph.RecognizeActConfig = null;
                separationGraph.FaceLayout = null;
            }
        }

        /// <summary>
        /// Only the add-element tooltip is handled here, keyed by the element name in args[0]. An
        /// element other than ItemZone, BarcodeZone or Anchor yields an empty string rather than
        /// the base translation. Every other string name goes to the base model.
        /// </summary>
        public override string GetTranslation(StringName strName, object[] args)
        {
            string translatedString = string.Empty;

            switch (strName)
            {
                case StringName.ToolTipAddElement:
                    {
                        string element = args[0] as string;

                        if (element == "ItemZone")
                        {
                            translatedString = App.Instance.Localization.GetLocalizedString("DWPC_SeparationEditor_tooltipAddZone_sec");
                        }
                        else if (element == "BarcodeZone")
                        {
                            translatedString = App.Instance.Localization.GetLocalizedString("DWPC_SeparationEditor_tooltipAddBarcodeZone_sec");
                        }
                        else if (element == "Anchor")
                        {
                            translatedString = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAddAnchor_sec");
                        }
                    }
                    break;

                default:
                    translatedString = base.GetTranslation(strName, args);
                    break;
            }

            return translatedString;
        }

        /// <summary>
        /// Base handling runs before the page view model is notified.
        /// </summary>
        public override void OnSampleDocumentSet()
        {
            base.OnSampleDocumentSet();

            pageViewModel.OnSampleDocumentSet();
        }

        /// <summary>
        /// Picks the embedded type definition by mode name: "Import" gets the import definition,
        /// and any other mode gets the printer one.
        /// </summary>
        protected override ModelTypeDefinition GetModelTypeDefinition()
        {
            if(Locator.CurrentMode.Name == "Import")
            {
                return DeserializeModelTypeDefinition("RalviVik.Printer.Configurator.Model.GraphicalEditors.ModelTypeDefinitions.SeparationEditorDef_IMPORT.xml");
            }

            return DeserializeModelTypeDefinition("RalviVik.Printer.Configurator.Model.GraphicalEditors.ModelTypeDefinitions.SeparationEditorDef_PRINTER.xml");
        }

        /// <summary>
        /// Builds a single graph for the given index, used directly as the position in both the
        /// indexing face samples and the separate face layouts. It applies neither the Guid lookup
        /// nor the virtual-layout skip that CreateGraphs uses. Returns null when there is no
        /// configuration, business process or usable indexing recognition body, or when the index
        /// is not below the sample count.
        /// </summary>
        public override Graph CreateGraph(int faceLayoutIndex)
        {
            SeparationGraph separationGraph = null;

            if (Configuration != null && Configuration.BusinessProcess != null)
            {
                FaceLayout separateFaceLayout;

                ProcessDefAccessor separateProcessDefAcessor = new ProcessDefAccessor(Configuration.SeparateProcess);
                RecognizeActConfig separateRecActCfg = separateProcessDefAcessor.RecognizeActConfig;

                ProcessDefAccessor indexingProcessDefAccessor = new ProcessDefAccessor(Configuration.BusinessProcess);
                RecognizeActConfig recActCfg = indexingProcessDefAccessor.RecognizeActConfig;
                AddOverlayActConfig addOverlayActCfg = indexingProcessDefAccessor.AddOverlayActConfig;
                ObservableCollection<Overlay> indexingOverlays = null;

                if (addOverlayActCfg != null)
                {
                    indexingOverlays = addOverlayActCfg.Overlays;
                }

                if (recActCfg != null && recActCfg.Body != null && recActCfg.Body.FaceSamples != null && faceLayoutIndex < recActCfg.Body.FaceSamples.Count)
                {
                    FaceSample indexingFaceSample = recActCfg.Body.FaceSamples[faceLayoutIndex];

                    separateFaceLayout = null;

                    // The separate layout stays null when no separate process exists or it has too
                    // few layouts. The graph is still created and gets its layout later from
                    // SetupSeparateProcess.
                    if(separateRecActCfg != null && faceLayoutIndex >= 0 && separateRecActCfg.Body.FaceLayouts.Count > faceLayoutIndex)
                    {
                        separateFaceLayout = separateRecActCfg.Body.FaceLayouts[faceLayoutIndex];
                    }

                    PageInfo pageInfo = recActCfg.GetPageInfo(indexingFaceSample);
                    separationGraph = new SeparationGraph(Locator.CurrentMode, this, separateRecActCfg, separateFaceLayout, pageInfo, indexingOverlays, indexingFaceSample);
                }
            }

            return separationGraph;
        }

        /// <summary>
        /// Walks the indexing face samples in order, so graph order follows sample order. Example:
        /// three samples whose layouts sit at indices 0, 1 and 2, with layout 1 virtual, give two
        /// graphs, bound to separate layouts 0 and 2 when those exist.
        /// </summary>
        protected override ObservableCollection<Graph> CreateGraphs()
        {
            ObservableCollection<Graph> separationGraphs = new ObservableCollection<Graph>();

            if (Configuration != null && Configuration.BusinessProcess != null)
            {
                int sampleIndex;
                SeparationGraph newGraph;
                FaceLayout separateFaceLayout;
                FaceLayout indexingFaceLayout;

                ProcessDefAccessor separateProcessDefAcessor = new ProcessDefAccessor(Configuration.SeparateProcess);
                RecognizeActConfig separateRecActCfg = separateProcessDefAcessor.RecognizeActConfig;

                ProcessDefAccessor indexingProcessDefAccessor = new ProcessDefAccessor(Configuration.BusinessProcess);
                RecognizeActConfig indexingRecActCfg = indexingProcessDefAccessor.RecognizeActConfig;
                AddOverlayActConfig indexingAddOverlayActCfg = indexingProcessDefAccessor.AddOverlayActConfig;
                ObservableCollection<Overlay> indexingOverlays = null;

                if (indexingAddOverlayActCfg != null)
                {
                    indexingOverlays = indexingAddOverlayActCfg.Overlays;
                }

                if (indexingRecActCfg != null && indexingRecActCfg.Body != null && indexingRecActCfg.Body.FaceSamples != null)
                {
                    foreach (FaceSample indexingFaceSample in indexingRecActCfg.Body.FaceSamples)
                    {
                        sampleIndex = GetFaceLayoutIndex(indexingRecActCfg, indexingFaceSample);
                        // A sample with no matching layout gives -1 and gets no graph.
                        if (sampleIndex < 0)
                        {
                            continue;
                        }

                        indexingFaceLayout = indexingRecActCfg.Body.FaceLayouts[sampleIndex];

                        if (!indexingFaceLayout.IsVirtual)
                        {
                            separateFaceLayout = null;

                            if (separateRecActCfg != null && sampleIndex >= 0 && separateRecActCfg.Body.FaceLayouts.Count > sampleIndex)
                            {
                                separateFaceLayout = separateRecActCfg.Body.FaceLayouts[sampleIndex];
                            }

                            PageInfo pageInfo = indexingRecActCfg.GetPageInfo(indexingFaceSample);
                            newGraph = new SeparationGraph(Locator.CurrentMode, this, separateRecActCfg, separateFaceLayout, pageInfo, indexingOverlays, indexingFaceSample);
                            separationGraphs.Add(newGraph);
                        }
                    }
                }
            }

            return separationGraphs;
        }

        /// <summary>
        /// Linear search for the first face layout whose FaceSampleGuid equals the sample's Guid.
        /// Returns that position, or -1 when none matches. Expects the config and its Body to be
        /// non-null.
        /// </summary>
        int GetFaceLayoutIndex(RecognizeActConfig recActConfig, FaceSample faceSample)
        {
            int index = -1;

            for (int n = 0; n < recActConfig.Body.FaceLayouts.Count; n++)
            {
                if (recActConfig.Body.FaceLayouts[n].FaceSampleGuid == faceSample.Guid)
                {
                    index = n;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Sets DoDelete from CanDelete, then, for a deletable anchor, looks up the separate
        /// process's zone definitions that use the anchor's definition. If any exist, a
        /// confirmation listing their names decides DoDelete; otherwise the request goes back
        /// unchanged. The callback runs once on each path, either right away or when the dialog
        /// closes.
        /// </summary>
        public override void ShowNodeDeletionDialog(DeleteNodeRequest request, Action<DeleteNodeRequest> callback)
        {
            request.DoDelete = request.CanDelete;

            bool anchorDefIsAttachedToZhaDefs = false;
            string dlgTitle = string.Empty, dlgMsg = string.Empty, dlgInnerMsg = string.Empty;
            Node node = request.NodeToBeDeleted.Node;

            // anchors kann man nur löschen wenn diese an keine ZHAs angehängt sind
            if(request.CanDelete && node is SmartAnchorNode)
            {
                SmartAnchorNode anchorNode = node as SmartAnchorNode;

                ProcessDefAccessor processDefAcc = new ProcessDefAccessor(this.Configuration.SeparateProcess);
                RecognizeActConfig recActConfig = processDefAcc.RecognizeActConfig;

                List<SourceZoneDef> zoneDefs = recActConfig.GetZoneDefsByAnchor(anchorNode.Anchor.DefGuid) as List<SourceZoneDef>;

                if (zoneDefs.Count > 0)
                {
                    anchorDefIsAttachedToZhaDefs = true;

                    AnchorDef anchorDef = recActConfig.GetAnchorDef(anchorNode.Anchor);
                    string anchorDefName = anchorDef.Name;

                    // The zone names are joined into a bulleted list and passed, with the anchor
                    // definition name, as format arguments of the secondary message.
                    BulletedList list = new BulletedList();

                    foreach (ZoneDef zoneDef in zoneDefs)
                    {
                        list.Add(zoneDef.Name);
                    }

                    dlgTitle = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Confirmation");
                    dlgMsg = App.Instance.Localization.GetLocalizedString("DWPC_Confirm_DeleteAnchor_mainMsg");
                    dlgInnerMsg = App.Instance.Localization.GetLocalizedString("DWPC_Confirm_DeleteAnchor_secMsg", anchorDefName, list.FormattedText);
                }
            }

            if (anchorDefIsAttachedToZhaDefs)
            {
                string btnYes = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnYes");
                string btnNo = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnNo");

                Locator.DialogService.ShowConfirmation(dlgTitle, dlgMsg, dlgInnerMsg, btnYes, btnNo, "",
                    (INotificationMessageArgs e) =>
                    {
                        // Only the Yes button allows deletion; any other dialog result sets
                        // DoDelete to false.
                        request.DoDelete = e.DialogResult == NotificationWindowButtonType.Yes;
                        callback.Invoke(request);
                    });
            }
            else
            {
                callback.Invoke(request);
            }
        }
    }
}
