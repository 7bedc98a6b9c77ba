/*
 * Templated connection-point control that shows either an "Occupied" or a "Free" visual state.
 * When the template is applied, OnApplyTemplate looks up the named parts, hooks MouseEnter and
 * MouseLeave on the snap area, and moves to the current state without transitions. Entering the
 * snap area sets IsOccupied to true and leaving sets it to false; the setter then reruns the state
 * change with transitions. An AnchorGroup sets ParentGroup, and Index reports this anchor's
 * position inside that group's container panel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives; 

namespace RalviVik.Silverlight.GraphicalEditing
{
	[TemplateVisualState(Name = "Free", GroupName = "OccupancyStates")]
	[TemplatePart(Name = "TerminalPointPART", Type = typeof(FrameworkElement))]
	[TemplatePart(Name = "SnapAreaPART", Type = typeof(FrameworkElement))]
	[TemplateVisualState(Name = "Occupied", GroupName = "OccupancyStates")]
	[TemplatePart(Name = "SocketSymbolPART", Type = typeof(FrameworkElement))]
	public class Anchor : Control
	{
		private AnchorGroup parentGroup;
		private FrameworkElement snapAreaPart;
		private FrameworkElement socketSymbolPart;
		private FrameworkElement terminalPointPart;
		/// <summary>
		/// Registered without metadata, so no change callback runs when TerminalPoint is set.
		/// </summary>
		public static DependencyProperty TerminalPointProperty = DependencyProperty.Register("TerminalPoint",
																							typeof(Point),
																							typeof(Anchor),
																							null);

		public Anchor()
		{
			DefaultStyleKey = typeof(Anchor);
			this.isOccupied = false;
		}

		protected void GetParts()
		{
			//get reference to named parts of the template
			this.snapAreaPart = this.GetTemplateChild("SnapAreaPART") as FrameworkElement;
			this.socketSymbolPart = this.GetTemplateChild("SocketSymbolPART") as FrameworkElement;
			this.terminalPointPart = this.GetTemplateChild("TerminalPointPART") as FrameworkElement;
		}

		protected void AddPieces()
		{
		}

		protected void AttachEventHandlers()
		{
			// The template may lack the snap area part; then no hover handling is attached, and
			// IsOccupied changes only when code sets it.
			if (SnapAreaPart != null)
			{
				this.SnapAreaPart.MouseEnter += new MouseEventHandler(SnapAreaPart_MouseEnter);
				this.SnapAreaPart.MouseLeave += new MouseEventHandler(SnapAreaPart_MouseLeave);
			}
			FrameworkElement socket = SocketSymbolPart;
			FrameworkElement terminalPoint = TerminalPointPart;
		}

		void SnapAreaPart_MouseEnter(object sender, MouseEventArgs e)
		{
			this.IsOccupied = true;
		}

		void SnapAreaPart_MouseLeave(object sender, MouseEventArgs e)
		{
			this.IsOccupied = false;
		}

		protected virtual void GotoState(Boolean useTransitions)
		{
			if (this.IsOccupied == true)
				VisualStateManager.GoToState(this, "Occupied", useTransitions);
			else
				VisualStateManager.GoToState(this, "Free", useTransitions);
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			this.GetParts();
			this.AddPieces();
			this.AttachEventHandlers();
			// Passing false moves straight to the starting state without animating it.
			this.GotoState(false);
		}

		private bool isOccupied;
		public bool IsOccupied
		{
			get { return this.isOccupied; }
			set
			{
				// Only a real change triggers a visual-state change, so setting the same value
				// again, or a repeated enter, does nothing.
				if (value != this.isOccupied)
				{
					this.isOccupied = value;

					this.GotoState(true);
				}
			}
		}

		public Boolean IsPointWithinSnapArea(Point point)
		{
			return false;
		}
		public FrameworkElement SnapAreaPart
		{
			get { return this.snapAreaPart; }
		}

		public FrameworkElement SocketSymbolPart
		{
			get { return this.socketSymbolPart; }
		}

		public FrameworkElement TerminalPointPart
		{
			get {
				// The lookup is retried on every read while the field is null, so a read made
				// after the template is applied still finds the part. It stays null if the
				// template has no such part.
				if (this.terminalPointPart == null)
					this.terminalPointPart = this.GetTemplateChild("TerminalPointPART") as FrameworkElement;

				return this.terminalPointPart; 
			}
		}

		public AnchorGroup ParentGroup
		{
			get { return parentGroup; }
			set { parentGroup = value; }
		}

		public int Index
		{
			get
			{
				// Gives -1 when no group owns the anchor. Otherwise it gives the anchor's position
				// among the group's panel children, e.g. 0 for the first anchor added to an empty
				// panel; IndexOf also yields -1 if the anchor is not in the panel.
				int res = -1;
				if (this.ParentGroup != null)
				{
					res = this.ParentGroup.AnchorContainerPart.Children.IndexOf(this);
				}
				return res;
			}
		}

		public Point TerminalPoint
		{
			get { return (Point)base.GetValue(TerminalPointProperty); }
			set { base.SetValue(TerminalPointProperty, value); }
		}
	}
}
