/*
 * The indexing variant of the graphical editor. It takes its model from the IndexingVM data
 * context and, when the fields tab is active, treats a link end point as visible only if its Y
 * lies inside the viewport of the template's FieldItemsControl. The viewport rectangle is computed
 * in root-canvas coordinates from a scroll viewer origin that is measured once and then cached.
 */
using System.Windows;
using System.Windows.Media;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.Wrappers;
using Telerik.Windows.Controls;
using System.Windows.Media.Animation;

namespace RalviVik.Printer.Configurator.Controls
{
    public class IndexingEditor : IndexingEditorBase
    {
        #region Fields

        private FieldItemsControl fieldItemsControl;
        /// <summary>
        /// Origin of the field list's scroll viewer relative to RootCanvasPart. A Y of zero means
        /// not yet measured.
        /// </summary>
        private Point scrollViewerPosition;

        #endregion

        #region Constructors

        public IndexingEditor()
        {
            DefaultStyleKey = typeof(IndexingEditor);
        }

        #endregion

        #region Methods
        public override RalviVik.Silverlight.GraphicalEditing4.ModelVM ModelVM
        {
            get
            {
                IndexingVM indexingVM = DataContext as IndexingVM;
                // Requires the data context to be an IndexingVM; for any other context the cast
                // gives null before the property is read.
                return indexingVM.IndexingEditorVM;
            }
        }

        protected override void GetParts()
        {
            base.GetParts();

            fieldItemsControl = GetTemplateChild("FieldItemsControl") as FieldItemsControl;

        }

        public override bool IsLinkViewEndPointVisible(RalviVik.Silverlight.GraphicalEditing4.LinkView linkView, Point endPoint)
        {
            bool isEndPointVisible = true;

            // The part is looked up again in case the template had not been applied when GetParts
            // last ran.
            if (fieldItemsControl == null)
            {
                GetParts();
            }
            if (fieldItemsControl != null && CanUpdateTargetAnchorTerminalPoints())
            {
                Rect fieldsPanelRect = GetFieldsPanelRect();
                // Only the vertical extent is tested. For example, with the panel spanning Y 100
                // to 400, an end point at Y 420 is reported hidden whatever its X.
                isEndPointVisible = endPoint.Y >= fieldsPanelRect.Top && endPoint.Y <= fieldsPanelRect.Bottom;
            }

            return isEndPointVisible;
        }

        public Rect GetFieldsPanelRect()
        {
            System.Windows.Controls.ScrollViewer scrollViewer = fieldItemsControl.ScrollViewerPart;
            // Because zero means unmeasured, a viewer that really sits at Y 0 is measured again on
            // each call, which yields the same origin.
            if (scrollViewerPosition.Y == 0)
            {
                GeneralTransform transform = scrollViewer.TransformToVisual(this.RootCanvasPart);
                scrollViewerPosition = transform.Transform(new Point(0,0));
            }
            // Padding is added so the rectangle covers only the viewport. For example, origin (10,
            // 50) with top padding 5 and viewport height 300 gives top 55 and bottom 355.
            double left = scrollViewerPosition.X + scrollViewer.Padding.Left;
            double right = left + scrollViewer.ViewportWidth;
            double top =  scrollViewerPosition.Y + scrollViewer.Padding.Top;
            double bottom = top + scrollViewer.ViewportHeight;
            Rect fieldsPanelRect = new Rect(new Point(left, top), new Point(right, bottom));

            return fieldsPanelRect;
        }


        #endregion
    }
}
