/*
 * Shared base for the indexing and XML-generation editors. While its handlers are attached, it
 * listens on the default messenger for tab changes, expander toggles, scrolls and scroll-into-view
 * requests. It answers by recomputing external anchor terminal points, showing or hiding target
 * symbols, or scrolling its ElementsGrid. The selected property-panel tab is kept in
 * SelectedEditorTabsheetType, and only the Fields tab permits target anchor updates and shows the
 * link view stub. Derived editors supply the model and the end-point visibility test.
 */
using System;
using System.Windows;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.Model;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Silverlight.GraphicalEditing4;
using System.Windows.Threading;

namespace RalviVik.Printer.Configurator.Controls
{
    public abstract class IndexingEditorBase : GraphicalEditor
    {
        #region Fields

        private RadGridView elementsGrid;
        /// <summary>
        /// Holds the enum's default value until a TabSelectedEventArgs for this editor's model
        /// arrives.
        /// </summary>
        private TabsheetTabType selectedEditorTabsheetType;

        #endregion
        #region Constructors

        public IndexingEditorBase()
        {

        }
        #endregion

        #region Methods
        protected override void AttachEventHandlers()
        {
            base.AttachEventHandlers();
            // This editor instance is the recipient, which is what lets the matching Unregister
            // calls stop delivery.
            Messenger.Default.Register<TabSelectedEventArgs>(this, OnPropertyPanelTabSelected);
            Messenger.Default.Register<FieldExpanderChangedEventArgs>(this, OnFieldExpanderChanged);
            Messenger.Default.Register<ScrollbarScrolledEventArgs>(this, OnScrollbarScrolled);
            Messenger.Default.Register<ScrollElementIntoViewEventArgs>(this, OnScrollElementIntoView);
        }

        protected override void DetachEventHandlers()
        {
            Messenger.Default.Unregister<TabSelectedEventArgs>(this, OnPropertyPanelTabSelected);
            Messenger.Default.Unregister<FieldExpanderChangedEventArgs>(this, OnFieldExpanderChanged);
            Messenger.Default.Unregister<ScrollbarScrolledEventArgs>(this, OnScrollbarScrolled);
            Messenger.Default.Unregister<ScrollElementIntoViewEventArgs>(this, OnScrollElementIntoView);
            // The base detach runs last, mirroring AttachEventHandlers, which calls the base
            // first.
            base.DetachEventHandlers();
        }

        public void OnScrollElementIntoView(ScrollElementIntoViewEventArgs args)
        {
            // The reference comparison means only the grid showing the requested panel scrolls,
            // since every registered editor receives the message.
            if (elementsGrid != null && elementsGrid.DataContext == args.PanelVM)
            {
                elementsGrid.ScrollIntoView(args.Element);
            }
        }

        protected override void GetParts()
        {
            base.GetParts();

            elementsGrid = GetTemplateChild("ElementsGrid") as RadGridView;
        }

        public override bool CanUpdateTargetAnchorTerminalPoints()
        {
            return SelectedEditorTabsheetType == TabsheetTabType.Fields;
        }

        private void OnFieldExpanderChanged(FieldExpanderChangedEventArgs e)
        {
            // Requires the model to be an IndexingBaseEditorModel with a page and main view model.
            // The navigation URI is read before the sender is tested, so this lookup runs for
            // every expander message.
            IndexingBaseEditorModel model = ModelVM.Model as IndexingBaseEditorModel;
            int selectedNavIndex = model.PageVM.Main.SelectedNavIndex;
            string selectedNavUri = model.PageVM.Main.NavVM.Items[selectedNavIndex].Uri;

            if (e.Sender is FieldExpander || e.Sender is XmlElementExpander)
            {
                if (!ModelVM.IsSwitchingGraphs)
                {
                    if (selectedNavUri == "/Indexing" || selectedNavUri == "/XmlGeneration")
                    {
                        // Nesting two BeginInvoke calls delays the update by two dispatcher turns,
                        // so it runs after work that the expand or collapse queued itself.
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                UpdateExternalAnchorTerminalPoints();
                            }));
                        }));
                    }
                }
            }
        }

        private void OnScrollbarScrolled(ScrollbarScrolledEventArgs e)
        {
            // Only field lists, field expanders, tree views and XML element expanders trigger an
            // update, and here a single dispatcher turn of delay is used.
            if (e.Sender is FieldItemsControl || e.Sender is FieldExpander || e.Sender is System.Windows.Controls.TreeView || e.Sender is XmlElementExpander)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    UpdateExternalAnchorTerminalPoints();
                }));
            }
        }

        private void OnPropertyPanelTabSelected(TabSelectedEventArgs e)
        {
            // Messages for other editors' models are ignored, as is any message that arrives
            // before a graph view exists.
            if (e.EditorModelVM == ModelVM)
            {
                if (CurrentGraphView != null)
                {
                    if (e.SelectedTabType == TabsheetTabType.Fields)
                    {
                        CurrentGraphView.ShowTargetSymbols();
                        SelectedEditorTabsheetType = TabsheetTabType.Fields;
                    }
                    else
                    {
                        // The value passed on is the scroll viewer rectangle's right edge plus 8;
                        // for example, a right edge at 600 gives 608.
                        Rect rootCanvasRect = GetScrollViewerRect();
                        CurrentGraphView.HideTargetSymbols(rootCanvasRect.Right + 8d);
                        SelectedEditorTabsheetType = TabsheetTabType.Elements;
                        // The stub is repositioned after the tab type is set to Elements, so it
                        // already sees ShowLinkViewStub as false.
                        RepositionLinkViewStub();
                    }
                }
            }
        }

        protected override bool ShowLinkViewStub
        {
            get
            {
                return SelectedEditorTabsheetType == TabsheetTabType.Fields;
            }
        }

        /// <summary>
        /// A plain field with no change notification. Setting it does not by itself update symbols
        /// or stubs.
        /// </summary>
        internal TabsheetTabType SelectedEditorTabsheetType
        {
            get { return selectedEditorTabsheetType; }
            set { selectedEditorTabsheetType = value; }
        }
        #endregion
    }
}
