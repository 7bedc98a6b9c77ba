/*
 * A graph of the overlay editor that passes its overlays, page information, face sample and
 * virtual flag straight to PrinterGraph. It resolves its graph type by the name "OverlayGraph" and
 * offers no node for automatic selection.
 */
namespace RalviVik.Printer.Configurator.Model
{
    #region References

    using System;
    using System.Collections.ObjectModel;
    using RalviVik.Jobs.Config;
    using RalviVik.Silverlight.GraphicalEditing4;

    #endregion // References

    public class OverlayGraph : PrinterGraph
    {
        #region Constructors

        public OverlayGraph(RalviVik.Silverlight.GraphicalEditing4.Model model, ObservableCollection<Overlay> overlays, PageInfo pageInfo, FaceSample faceSample, Boolean isVirtual)
            : base(model, overlays, pageInfo, faceSample, isVirtual)
        {
        }

        #endregion //Constructors

        #region Graph Overrides

        protected override GraphType GetGraphType()
        {
            return base.Model.Type.GetGraphType("OverlayGraph");
        }

        #endregion	// Graph Overrides

        #region Properties

        public OverlayEditorModel OverlayEditorModel
        {
            get
            {
                // Null when the graph was built for a model of another type.
                return this.Model as OverlayEditorModel;
            }
        }

        #endregion // Properties

        #region Overried methods to not do AutoSelection

        public override Node GetNodeForAutoSelection()
        {
          // Returning null means no node is offered for automatic selection.
          return null;
        }

        #endregion
    }
}
