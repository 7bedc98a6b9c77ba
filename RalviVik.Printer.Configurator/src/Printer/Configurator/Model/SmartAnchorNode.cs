/*
 * Presents a recognition anchor as an editable graph node. Position and size map straight onto the
 * anchor's bounding box, so moving or resizing the node changes the anchor itself. The text maps
 * onto the search string of the anchor's definition, which is looked up on each access in the
 * owning recognition graph's config by the anchor's DefGuid. Editing is blocked when the mode will
 * clear the activity-overlap activity on save, or when the definition is a transient copy of
 * another.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;


using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using Anchor = RalviVik.Jobs.Config.Anchor;

namespace RalviVik.Printer.Configurator.Model
{
    public class SmartAnchorNode : NodeBase
    {
        Anchor anchor;

        public SmartAnchorNode(Mode mode, ProcessType parentProcessType, ProcessDef parentProcess, Anchor anchor, Graph graph)
            : base(mode, parentProcessType, parentProcess, graph)
        {
            if (anchor == null)
            {
                throw new ArgumentNullException("SmartAnchorNode cannot be instantiated without an Anchor.");
            }
            this.anchor = anchor;
        }

        public Anchor Anchor { get { return anchor; } }

        /// <summary>
        /// Null when the config has no element with that Guid or the element is not an AnchorDef.
        /// Requires the node's graph to be a RecognitionGraph with a config.
        /// </summary>
        public AnchorDef AnchorDef
        {
            get
            {
                RecognitionGraph recGraph = Graph as RecognitionGraph;
                return recGraph.RecognizeActConfig.FindElementDef(Anchor.DefGuid) as AnchorDef;
            }
        }

        /// <summary>
        /// The anchor object itself is the key, so identity follows the config object rather than
        /// its values.
        /// </summary>
        public override object Key { get { return anchor; } }

        protected override NodeType GetNodeType()
        {
            return Graph.Model.Type.GetNodeType("SmartAnchor");
        }

        public override double Width
        {
            get { return Anchor.BoundingBox.Width; }
            set { Anchor.BoundingBox.Width = value; }
        }

        public override double Height
        {
            get { return Anchor.BoundingBox.Height; }
            set { Anchor.BoundingBox.Height = value; }
        }

        public override double Left
        {
            get { return Anchor.BoundingBox.Left; }
            set { Anchor.BoundingBox.Left = value; }
        }

        public override double Top
        {
            get { return Anchor.BoundingBox.Top; }
            set { Anchor.BoundingBox.Top = value; }
        }

        public override string Text
        {
            get
            {
                string anchorString = string.Empty;

                if (AnchorDef != null)
                {
                    anchorString = AnchorDef.SearchString;
                }

                return anchorString;
            }
            // Without a definition the value is dropped, but the change notification is still
            // raised.
            set
            {
                if (AnchorDef != null)
                {
                    AnchorDef.SearchString = value;
                }
                OnPropertyChanged("Text");
            }
        }

		public override bool IsEnabled
		{
			get
			{
				bool isActivityCleared = this.Mode.WillActivityBeClearedOnSave(this.ParentProcess, ProcessType.ACTIVITY_OVERLAP);

				// Wenn Indexing aufgeheitert wurde, so darf Activity Overlapping nicht konfiguriert werden.
				if (isActivityCleared)
				{
					return false;
				}

				// Transient anchors cannot be edited.
				if (this.IsTransient)
				{
					return false;
				}

				return true;
			}
		}

        /// <summary>
        /// A definition counts as transient when it records a non-empty OriginalAnchorDefGuid; a
        /// missing definition is never transient.
        /// </summary>
        public bool IsTransient
        {
            get
            {
                if (AnchorDef != null)
                {
                    Guid anchorDefGuid = AnchorDef.OriginalAnchorDefGuid;

                    return AnchorDef.OriginalAnchorDefGuid != Guid.Empty;
                }

                return false;
            }
        }
    }
}
