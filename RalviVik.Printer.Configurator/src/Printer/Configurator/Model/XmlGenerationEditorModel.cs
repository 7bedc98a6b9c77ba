using System;
using System.Collections.ObjectModel;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Silverlight.Controls4;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Jobs.Config;
using System.Linq;
using PageInfo = RalviVik.Jobs.Config.PageInfo;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// Implementation of EditorModel for the XML Generation editor.
    /// </summary>
    public class XmlGenerationEditorModel : IndexingBaseEditorModel
    {
        private XmlGenerationVM pageViewModel;

        /// <summary>
        /// Creates a new instance of the EditorModel class.
        /// </summary>
        public XmlGenerationEditorModel(PrinterConfiguration configuration, XmlGenerationVM pageViewModel)
            : base(configuration, pageViewModel)
        {
            this.pageViewModel = pageViewModel;
        }

        /// <summary>
        /// Gets the corresponding page view model.
        /// </summary>
        public XmlGenerationVM PageViewModel
        {
            get { return pageViewModel; }
        }

        /// <summary>
        /// Returns the <see cref="ModelTypeDefinition"/> required to generate a graphical network.
        /// </summary>
        protected override ModelTypeDefinition GetModelTypeDefinition()
        {
            ModelTypeDefinition retVal = DeserializeModelTypeDefinition("RalviVik.Printer.Configurator.Model.GraphicalEditors.ModelTypeDefinitions.XmlGenerationEditorDef.xml");
            return retVal;
        }

        /// <summary>
        /// Creates a <see cref="Graph"/> for one of the sample layouts.
        /// </summary>
        public override Graph CreateGraph(int faceLayoutIndex)
        {
            // Stays null when no business process is loaded, when the metadata or classification
            // configs are missing, when the index is past the last face sample, or when the sample
            // has no layout index; callers must
            // handle a null graph.
            XmlGenerationGraph retVal = null;
            if (Configuration != null && Configuration.BusinessProcess != null)
            {
                var facade = new ProcessDefAccessor(Configuration.BusinessProcess);
                RecognizeActConfig classificationConfig = facade.RecognizeActConfig;
                RecognizeActConfig metadataConfig = facade.RecognizeMetadataActConfig;
                AddOverlayActConfig overlayAct = facade.AddOverlayActConfig;
                ObservableCollection<Overlay> overlays = null;
                if (overlayAct != null)
                {
                    overlays = overlayAct.Overlays;
                }
                if (metadataConfig != null
					&& metadataConfig.Body != null
                    && metadataConfig.Body.FaceLayouts != null
                    && classificationConfig != null
                    && classificationConfig.Body != null
                    && classificationConfig.Body.FaceSamples != null
                    && faceLayoutIndex < classificationConfig.Body.FaceSamples.Count)
                {
                    FaceSample sample = classificationConfig.Body.FaceSamples[faceLayoutIndex];
                    // The layout is found through the sample's layout index, as in CreateGraphs.
                    int idx = GetFaceLayoutIndex(classificationConfig, sample);
                    if (idx >= 0)
                    {
                        FaceLayout layout = metadataConfig.Body.FaceLayouts[idx];
                        PageInfo pageInfo = classificationConfig.GetPageInfo(sample);

                        retVal = new XmlGenerationGraph(Locator.CurrentMode, this, metadataConfig, layout, pageInfo, overlays, sample);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Creates a collection of <see cref="RalviVik.Silverlight.GraphicalEditing4.Graph"/> instances,
        /// one for each of the document samples.
        /// </summary>
        protected override ObservableCollection<Graph> CreateGraphs()
        {
            ObservableCollection<Graph> retVal = new ObservableCollection<Graph>();
            if (Configuration != null && Configuration.BusinessProcess != null)
            {
                var facade = new ProcessDefAccessor(Configuration.BusinessProcess);
                RecognizeActConfig classificationConfig = facade.RecognizeActConfig;
                RecognizeActConfig metadataConfig = facade.RecognizeMetadataActConfig;
                AddOverlayActConfig overlayAct = facade.AddOverlayActConfig;
                // Stays null when there is no overlay act, and that null is passed on to every
                // graph.
                ObservableCollection<Overlay> overlays = null;
                if (overlayAct != null)
                {
                    overlays = overlayAct.Overlays;
                }
                if (metadataConfig != null
					&& metadataConfig.Body != null
                    && metadataConfig.Body.FaceLayouts != null
                    && classificationConfig != null
                    && classificationConfig.Body != null
                    && classificationConfig.Body.FaceSamples != null)
                {
                    foreach (FaceSample sample in classificationConfig.Body.FaceSamples)
                    {
                        // Samples whose layout index is negative get no graph, so the result can
                        // hold fewer graphs than there are samples.
                        int idx = GetFaceLayoutIndex(classificationConfig, sample);
                        if (idx >= 0)
                        {
                            PageInfo pageInfo = classificationConfig.GetPageInfo(sample);
                            XmlGenerationGraph graph = new XmlGenerationGraph(Locator.CurrentMode, this, metadataConfig, metadataConfig.Body.FaceLayouts[idx], pageInfo, overlays, sample);
                            retVal.Add(graph);
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Is called after a (new) sample Document (and its corresponding sample images) have been added.
        /// </summary>
        public override void OnSampleDocumentSet()
        {
            // The base runs first, then the page view model and the optional panel are told, and
            // only then are elements moved into the page of the new sample.
            base.OnSampleDocumentSet();
            pageViewModel.OnSampleDocumentSet();
            if (pageViewModel.EPanelVM != null)
            {
                pageViewModel.EPanelVM.OnSampleDocumentSet();
            }
            foreach (XmlGenerationGraph graph in Graphs)
            {
                graph.MoveElementsIntoPage();
            }

        }

        public override void ShowLinkDeletionDialog(DeleteLinkRequest request, Action<DeleteLinkRequest> callback)
        {
            // The default answer follows CanDelete, so a link with no dialog is deleted exactly
            // when it already could be.
            request.DoDelete = request.CanDelete;

            //check if we have an edge case
            bool showEdgeCaseDialog = false;
            string title = string.Empty;
            string mainMessage = string.Empty;
            string secondaryMessage = string.Empty;

            Link link = request.LinkToBeDeleted.Link;
            if (link is RalviVik.Printer.Configurator.Model.SmartConnectionLink
                || link is RalviVik.Printer.Configurator.Model.ColumnConnectionLink)
            {
                // Only a ready-to-delete link from a zone to a connection target asks the user;
                // all other links go straight to the callback.
                if (link.SourceNode is ZoneNode
                    && link.TargetNode is ConnectionTargetNode
                    && request.CanDelete) //only if the deletion was ready to go before we display a message
                {
                    showEdgeCaseDialog = true;

                    ZoneNode zoneNode = link.SourceNode as ZoneNode;
                    ConnectionTargetNode targetNode = link.TargetNode as ConnectionTargetNode;

                    //this could be a normal link or an edge case Smart/Table link
                    LinkBase linkBase = link as LinkBase;

                    // Zone and XML item are looked up in the metadata recognize config, the same
                    // one the RecognizeActConfig property below returns.
                    ProcessDefAccessor faceOrQualifierAcsr = new ProcessDefAccessor(Configuration.BusinessProcess);
                    RecognizeActConfig config = faceOrQualifierAcsr.RecognizeMetadataActConfig;

                    //element/ zone definition
                    SourceZoneDef zone = config.GetSourceZoneDef(zoneNode.Zone.DefGuid);

                    //metadata target
                    ObservableCollection<Connection> target = config.GetConnectionTarget(linkBase.Connection);
                    XmlItem xmlItem = config.GetXmlItem(target);


                    //set the texts

                    title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Confirmation");

                    mainMessage = App.Instance.Localization.GetLocalizedString("DWPC_Confirm_DeleteLink_mainMsg");

                    secondaryMessage = App.Instance.Localization.GetLocalizedString("DWPC_Confirm_DeleteLink_secMsg",
                        zone.Name, 
                        xmlItem.Description);

                }
            }

            if (showEdgeCaseDialog)
            {
                string yes = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnYes");
                string no = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnNo");

                // The callback runs only after the user answers, and DoDelete is true only for an
                // Yes result.
                Locator.DialogService.ShowConfirmation(title, mainMessage, secondaryMessage, yes, no, "",
                    (e) =>
                    {
                        //set to true if user clicked OK
                        request.DoDelete = e.DialogResult == NotificationWindowButtonType.Yes;
                        callback(request);

                    });
            }
            else
            {
                // No dialog is needed here, so the callback runs at once with the DoDelete set
                // above.
                callback(request);
            }

        }


        protected override string GetTargetName(Jobs.Config.Connection connection)
        {
            // Gives an empty string when the connection has no target or the target has no XML
            // item.
            string retVal = string.Empty;

            ObservableCollection<Connection> target = RecognizeActConfig.GetConnectionTarget(connection);
            if (target != null)
            {
                XmlItem item = RecognizeActConfig.GetXmlItem(target);
                if (item != null)
                {
                    retVal = item.Description;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds a new accessor on each read and always returns the metadata recognize config, not
        /// the classification one.
        /// </summary>
        protected override RecognizeActConfig RecognizeActConfig
        {
            get
            {
                ProcessDefAccessor facade = new ProcessDefAccessor(Configuration.BusinessProcess);
                return facade.RecognizeMetadataActConfig;
            }
        }
    }
}
