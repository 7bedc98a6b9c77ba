/*
 * Builds the overlay editor's graphs from a printer configuration, one graph per face sample of
 * the recognize activity. Each graph carries the add-overlay activity's overlays and that face's
 * page information. Both building paths walk the business process through a ProcessDefAccessor.
 * They yield nothing when the configuration, process, recognize activity, body or face samples are
 * missing. A new sample document is passed on to the overlay page view model after the base model
 * has handled it.
 */
namespace RalviVik.Printer.Configurator.Model
{
    #region References

    using System.Collections.ObjectModel;
    using RalviVik.Jobs.Config;
    using RalviVik.Printer.Configurator.ViewModel;
    using RalviVik.Silverlight.GraphicalEditing4;

    #endregion // References

    public class OverlayEditorModel : EditorModel
    {
        #region Fields

        /// <summary>
        /// Kept so that OnSampleDocumentSet can forward the notification to it.
        /// </summary>
        private OverlayVM pageViewModel;

        #endregion

        #region Constructors

        public OverlayEditorModel(PrinterConfiguration configuration, OverlayVM pageViewModel)
            : base(configuration)
        {
            this.pageViewModel = pageViewModel;
        }

        #endregion //Constructors

        #region EditorModel Overrides

        protected override ModelTypeDefinition GetModelTypeDefinition()
        {
            // The type definition is loaded from the resource named here through the base class's
            // deserializer.
            return DeserializeModelTypeDefinition("RalviVik.Printer.Configurator.Model.GraphicalEditors.ModelTypeDefinitions.OverlayEditorDef.xml");
        }

        public override Graph CreateGraph(int faceLayoutIndex)
        {
            OverlayGraph graph = null;

            if (Configuration != null && Configuration.BusinessProcess != null)
            {
                ProcessDefAccessor accessor = new ProcessDefAccessor(Configuration.BusinessProcess);
                RecognizeActConfig recognizeActConfig = accessor.RecognizeActConfig;
                AddOverlayActConfig addOverlayActConfig = accessor.AddOverlayActConfig;
                // Overlays stay null when the process has no add-overlay activity, and graphs are
                // then built with a null collection.
                ObservableCollection<Overlay> overlays = null;
                if (null != addOverlayActConfig)
                    overlays = addOverlayActConfig.Overlays;

                // Returns null instead of a graph when any part of the chain is missing or the
                // index is past the last face sample. Unlike CreateGraphs, this method does not
                // skip virtual faces; it passes their flag on to the graph.
                if ((recognizeActConfig != null) &&
                    (recognizeActConfig.Body != null) &&
                    (recognizeActConfig.Body.FaceSamples != null) &&
                    (faceLayoutIndex < recognizeActConfig.Body.FaceSamples.Count))
                {
                    FaceSample faceSample = recognizeActConfig.Body.FaceSamples[faceLayoutIndex];
                    // Face layouts are read at the same index as face samples, pairing each sample
                    // with its layout by position.
                    FaceLayout faceLayout = recognizeActConfig.Body.FaceLayouts[faceLayoutIndex];
                    PageInfo pageInfo = recognizeActConfig.GetPageInfo(faceSample);

                    graph = new OverlayGraph(this, overlays, pageInfo, faceSample, faceLayout.IsVirtual);
                }
            }

            return graph;
        }

        protected override ObservableCollection<Graph> CreateGraphs()
        {
            OverlayGraph graph;
            ObservableCollection<Graph> graphs = new ObservableCollection<Graph>();

            if (Configuration != null && Configuration.BusinessProcess != null)
            {
                ProcessDefAccessor accessor = new ProcessDefAccessor(Configuration.BusinessProcess);
                RecognizeActConfig recognizeActConfig = accessor.RecognizeActConfig;
                AddOverlayActConfig addOverlayActConfig = accessor.AddOverlayActConfig;
                ObservableCollection<Overlay> overlays = null;
                if (null != addOverlayActConfig)
                    overlays = addOverlayActConfig.Overlays;

                if ((recognizeActConfig != null) &&
                    (recognizeActConfig.Body != null) &&
                    (recognizeActConfig.Body.FaceSamples != null))
                {
                    // Because virtual faces are skipped, graph positions can differ from face
                    // indices. With faces real, virtual, real, two graphs are built, and the
                    // second one comes from face index 2.
                    for (int i = 0; i < recognizeActConfig.Body.FaceSamples.Count; i++)
                    {
                        FaceSample faceSample = recognizeActConfig.Body.FaceSamples[i];
                        FaceLayout faceLayout = recognizeActConfig.Body.FaceLayouts[i];

                        // True virtual faces will not appear in the list
                        if (!faceLayout.IsVirtual)
                        {
                            PageInfo pageInfo = recognizeActConfig.GetPageInfo(faceSample);

                            // Only non-virtual faces reach this line, so the flag passed here is
                            // always false.
                            graph = new OverlayGraph(this, overlays, pageInfo, faceSample, faceLayout.IsVirtual);
                            graphs.Add(graph);
                        }
                    }
                }
            }
            return graphs;
        }

        public override void OnSampleDocumentSet()
        {
            // The base model handles the new sample document first; only then is the page view
            // model notified.
            base.OnSampleDocumentSet();

            this.pageViewModel.OnSampleDocumentSet();
        }

        #endregion	// EditorModel Overrides
    }
}
