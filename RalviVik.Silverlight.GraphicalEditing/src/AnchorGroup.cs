/*
 * Templated control that holds Anchor controls in a template panel named AnchorContainerPART.
 * AddNewAnchor builds an anchor through the overridable CreateAnchor and passes it to AddAnchor.
 * AddAnchor links the anchor back to the group, puts it in the panel and applies its template, so
 * the anchor's parts and hover handlers exist at once. The lookup and removal methods walk the
 * panel's children rather than the private list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives; 

namespace RalviVik.Silverlight.GraphicalEditing
{
	[TemplatePart(Name = "AnchorContainerPART", Type = typeof(Panel))]
	public class AnchorGroup : Control
	{
		private List<Anchor> anchors;
		private NodeView parentNodeView;
		private Panel anchorContainerPart;

		public AnchorGroup()
		{
			DefaultStyleKey = typeof(AnchorGroup);
			this.anchors = new List<Anchor>();
		}

		protected void GetParts()
		{
			//get reference to named parts of the template
			this.anchorContainerPart = this.GetTemplateChild("AnchorContainerPART") as Panel;
		}

		protected void AddPieces()
		{
		}

		protected void AttachEventHandlers()
		{
			Panel p = AnchorContainerPart;
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			this.GetParts();
			this.AddPieces();
			this.AttachEventHandlers();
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

		public virtual Anchor CreateAnchor()
		{
			Anchor a = new Anchor();
			return a;
		}

		/// <summary>
		/// The group's own template must already be applied, since AnchorContainerPart is null
		/// until OnApplyTemplate has run.
		/// </summary>
		public virtual void AddAnchor(Anchor anchor)
		{
			anchor.ParentGroup = this;
			this.anchors.Add(anchor);
			this.AnchorContainerPart.Children.Add(anchor);
			anchor.ApplyTemplate();
		}

		public Anchor AddNewAnchor()
		{
			Anchor newAnchor = this.CreateAnchor();
			this.AddAnchor(newAnchor);
			return newAnchor;
		}

		public Anchor GetFirstFreeAnchor()
		{
			Anchor firstFreeAnchor = null;
			// The foreach casts every panel child to Anchor, so the panel must contain only
			// anchors. Returns null when all anchors are occupied or the panel is empty.
			foreach(Anchor anchor in this.AnchorContainerPart.Children)
			{
				if (!anchor.IsOccupied)
				{
					firstFreeAnchor = anchor;
					break;
				}
			}
			return firstFreeAnchor;
		}

		public Anchor GetLastOccupiedAnchor()
		{
			Anchor lastOccupiedAnchor = null;
			// Scans the whole panel and keeps the last match, so the result is the occupied anchor
			// with the highest index, or null if there is none.
			foreach (Anchor anchor in this.AnchorContainerPart.Children)
			{
				if (anchor.IsOccupied)
				{
					lastOccupiedAnchor = anchor;
				}
			}
			return lastOccupiedAnchor;
		}

		public void RemoveAnchor(Anchor anchor)
		{
			if (this.AnchorContainerPart.Children.Contains(anchor))
			{
				this.AnchorContainerPart.Children.Remove(anchor);
			}
		}
	}
}
