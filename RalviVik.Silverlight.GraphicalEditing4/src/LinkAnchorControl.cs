/*
 * Defines anchor controls and the group control that holds them for a node view. An Anchor is a
 * templated control whose snap area sets IsOccupied on mouse enter and clears it on mouse leave;
 * that flag drives the Free and Occupied visual states. An AnchorGroup owns a panel from its
 * template. Each anchor added to the group gets its ParentGroup set, goes into an internal list
 * and into the panel, and has its template applied at once. The first-free and last-occupied
 * lookups and each anchor's Index all read the panel's children, so the panel's order is the
 * anchors' order.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    [TemplatePart(Name = "SocketSymbolPART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "TerminalPointPART", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "SnapAreaPART", Type = typeof(FrameworkElement))]
    [TemplateVisualState(Name = "Free", GroupName = "OccupancyStates")]
    [TemplateVisualState(Name = "Occupied", GroupName = "OccupancyStates")]
    public class Anchor : Control
    {
        // ------------------------------------- fields ---------------------------------------
        private AnchorGroup parentGroup;
        /// <summary>
        /// Template parts cached by GetParts. Each is null when the template lacks that part or it
        /// has the wrong type, so the handler code checks them before use.
        /// </summary>
        private FrameworkElement snapAreaPart;
        private FrameworkElement socketSymbolPart;
        private FrameworkElement terminalPointPart;
        /// <summary>
        /// A plain field rather than a dependency property; only changes made through IsOccupied
        /// update the visual state.
        /// </summary>
        private bool isOccupied;

        // ----------------------------------- dependency properties -------------------------------
        public static DependencyProperty TerminalPointProperty = DependencyProperty.Register("TerminalPoint",
            typeof(Point), typeof(Anchor), null);

        // ------------------------------------------ constructor -----------------------------------
        public Anchor()
        {
            DefaultStyleKey = typeof(Anchor);
            isOccupied = false;
            // Handlers are removed on Unloaded and rewired on Loaded, so anything hooked in
            // AttachEventHandlers must also be unhooked in DetachEventHandlers.
            Unloaded += Anchor_Unloaded;
            Loaded += Anchor_Loaded;
        }

        // -------------------------------------------- internal event handlers -----------------------------------
        private void Anchor_Unloaded(object sender, RoutedEventArgs e)
        {
            DetachEventHandlers();
        }

        /// <summary>
        /// Detaching first keeps a reload from stacking a second set of mouse handlers. Unloaded is
        /// hooked again because DetachEventHandlers removed it.
        /// </summary>
        private void Anchor_Loaded(object sender, RoutedEventArgs e)
        {
            DetachEventHandlers();
            Unloaded += Anchor_Unloaded;
            AttachEventHandlers();
        }

        // ---------------------------------------------- initialising ----------------------------------------
        protected void GetParts()
        {
            // The as-casts turn a missing or wrongly typed part into null instead of throwing.
            snapAreaPart = GetTemplateChild("SnapAreaPART") as FrameworkElement;
            socketSymbolPart = GetTemplateChild("SocketSymbolPART") as FrameworkElement;
            terminalPointPart = GetTemplateChild("TerminalPointPART") as FrameworkElement;
        }

        protected void AddPieces()
        {

        }

        /// <summary>
        /// Only the snap area gets handlers. This runs from both Loaded and OnApplyTemplate.
        /// </summary>
        protected void AttachEventHandlers()
        {
            if (SnapAreaPart != null)
            {
                SnapAreaPart.MouseEnter += SnapAreaPart_MouseEnter;
                SnapAreaPart.MouseLeave += SnapAreaPart_MouseLeave;
            }
            if (SocketSymbolPart != null)
            {

            }
            if (TerminalPointPart != null)
            {

            }
        }

        protected void DetachEventHandlers()
        {
            // The Unloaded handler removes itself here; Loaded hooks it up again, so this cleanup
            // runs at most once per load.
            Unloaded -= Anchor_Unloaded;

            if (SnapAreaPart != null)
            {
                SnapAreaPart.MouseEnter -= SnapAreaPart_MouseEnter;
                SnapAreaPart.MouseLeave -= SnapAreaPart_MouseLeave;
            }
            if (SocketSymbolPart != null)
            {

            }
            if (TerminalPointPart != null)
            {

            }
        }

        /// <summary>
        /// Hover drives occupancy. Entering the snap area marks the anchor occupied and leaving
        /// marks it free, each through IsOccupied so the visual state follows.
        /// </summary>
        private void SnapAreaPart_MouseEnter(object sender, MouseEventArgs e)
        {
            IsOccupied = true;
        }

        private void SnapAreaPart_MouseLeave(object sender, MouseEventArgs e)
        {
            IsOccupied = false;
        }

        // --------------------------------------- visual state handling ------------------------------------
        protected virtual void GotoState(bool useTransitions)
        {
            // Occupancy maps one-to-one onto the OccupancyStates group: true gives Occupied, false
            // gives Free.
            if (IsOccupied)
                VisualStateManager.GoToState(this, "Occupied", useTransitions);
            else
                VisualStateManager.GoToState(this, "Free", useTransitions);
        }

        // ----------------------------------------- layout and rendering ----------------------------------
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            GetParts();
            AddPieces();
            AttachEventHandlers();

            // Shows the current occupancy without animation when the template is first applied;
            // later changes through IsOccupied animate.
            GotoState(false);
        }

        public bool IsOccupied
        {
            get { return isOccupied; }
            set
            {
                // Assigning the current value does nothing, so repeated enter or leave events
                // don't restart the transition.
                if (value != isOccupied)
                {
                    isOccupied = value;
                    GotoState(true);
                }
            }
        }

        public bool IsPointWithinSnapArea(Point point)
        {
            return false;
        }

        public FrameworkElement SnapAreaPart
        {
            get { return snapAreaPart; }
        }

        public FrameworkElement SocketSymbolPart
        {
            get { return socketSymbolPart; }
        }

        public FrameworkElement TerminalPointPart
        {
            get
            {
                // While the part is still null, each read retries the template lookup. A read
                // before the template exists returns null, but a later read can still find the
                // part.
                if (terminalPointPart == null)
                {
                    terminalPointPart = GetTemplateChild("TerminalPointPART") as FrameworkElement;
                }
                return terminalPointPart;
            }
        }


        public AnchorGroup ParentGroup
        {
            get { return parentGroup; }
            set { parentGroup = value; }
        }

        /// <summary>
        /// Position among the parent group's panel children, not in the group's anchor list.
        /// Returns -1 when ParentGroup is null or when the anchor is no longer in the panel, as
        /// after RemoveAnchor.
        /// </summary>
        public int Index
        {
            get
            {
                int result = -1;
                if (ParentGroup != null)
                {
                    result = ParentGroup.AnchorContainerPart.Children.IndexOf(this);
                }
                return result;
            }
        }

        public Point TerminalPoint
        {
            get { return (Point)GetValue(TerminalPointProperty); }
            set { SetValue(TerminalPointProperty, value); }

        }
    }

    /// <summary>
    /// Keeps anchors both in a private list and as children of its template panel; every lookup
    /// below reads the panel, not the list.
    /// </summary>
    [TemplatePart(Name = "AnchorContainerPART", Type = typeof(Panel))]
    public class AnchorGroup : Control
    {

        // -------------------------------------- fields -------------------------------
        private List<Anchor> anchors;
        private NodeView parentNodeView;
        private Panel anchorContainerPart;

        // ------------------------------------------ constructor -----------------------------------
        public AnchorGroup()
        {
            DefaultStyleKey = typeof(AnchorGroup);
            anchors = new List<Anchor>();
            Unloaded += AnchorGroup_Unloaded;
        }

        // -------------------------------------------- internal event handlers -----------------------------------
        private void AnchorGroup_Unloaded(object sender, RoutedEventArgs e)
        {
            DetachEventHandlers();
        }

        // ---------------------------------------------- initialising ----------------------------------------
        protected void GetParts()
        {
            anchorContainerPart = GetTemplateChild("AnchorContainerPART") as Panel;
        }

        /// <summary>
        /// Looks the panel up again and refreshes the cached field on every call, whereas
        /// AnchorContainerPart returns the cached value as is.
        /// </summary>
        public Panel GetAnchorContainerPart()
        {
            GetParts();
            return anchorContainerPart;
        }

        protected void AddPieces()
        {
            
        }

        protected void AttachEventHandlers()
        {
            if (AnchorContainerPart != null)
            {

            }
        }

        protected void DetachEventHandlers()
        {
            Unloaded -= AnchorGroup_Unloaded;

            if (AnchorContainerPart != null)
            {
                
            }
        }

        // ----------------------------------------- layout and rendering ----------------------------------
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            GetParts();
            AddPieces();
            AttachEventHandlers();
        }

        public Panel AnchorContainerPart
        {
            get { return anchorContainerPart; }
        }

        public NodeView ParentNodeView
        {
            get { return parentNodeView; }
            set { parentNodeView = value; }
        }

        /// <summary>
        /// Override point for subclasses that need their own Anchor type; AddNewAnchor builds every
        /// new anchor through it.
        /// </summary>
        public virtual Anchor CreateAnchor()
        {
            return new Anchor();
        }

        /// <summary>
        /// Needs the template panel: AnchorContainerPart is null until GetParts has run, and then
        /// Children.Add throws. Calling ApplyTemplate right after insertion makes the anchor fetch
        /// its parts and attach its snap area handlers at once.
        /// </summary>
        public virtual void AddAnchor(Anchor anchor)
        {           
            anchor.ParentGroup = this;
            anchors.Add(anchor);
            AnchorContainerPart.Children.Add(anchor);
            anchor.ApplyTemplate();
        }

        public Anchor AddNewAnchor()
        {
            Anchor anchor = CreateAnchor();
            AddAnchor(anchor);
            return anchor;
        }

        /// <summary>
        /// Walks the panel in order and stops at the first anchor that is not occupied, so
        /// [occupied, free, free] returns the second. Returns null when the panel is empty or all
        /// anchors are occupied. Each child is cast to Anchor, so the panel must hold only anchors.
        /// </summary>
        public Anchor GetFirstFreeAnchor()
        {
            Anchor result = null;
            foreach (Anchor anchor in AnchorContainerPart.Children)
            {
                if (!anchor.IsOccupied)
                {
                    result = anchor;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Scans the whole panel and overwrites the result at each match, so the last one wins:
        /// [free, occupied, occupied, free] returns the third. Returns null if none is occupied.
        /// </summary>
        public Anchor GetLastOccupiedAnchor()
        {
            Anchor result = null;
            foreach (Anchor anchor in AnchorContainerPart.Children)
            {
                if (anchor.IsOccupied)
                {
                    result = anchor;
                }
            }
            return result;
        }

        /// <summary>
        /// An anchor not in the panel is ignored. The anchor is removed from the panel only and
        /// keeps its ParentGroup.
        /// </summary>
        public void RemoveAnchor(Anchor anchor)
        {
            if (AnchorContainerPart.Children.Contains(anchor))
                AnchorContainerPart.Children.Remove(anchor);
        }
    }
}
