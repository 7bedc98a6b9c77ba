/*
 * Shows one overlay image of an add-overlay activity as a node on a page. Position and size are
 * read from and written to the overlay's bounding box, and the displayed size is capped to the
 * page size in pixels. The enabled state mirrors the activity's Enabled property. The constructor
 * subscribes to the activity's PropertyChanged event, and the finalizer removes that handler.
 */
namespace RalviVik.Printer.Configurator.Model
{
    #region References

    using RalviVik.Jobs.Config;
    using RalviVik.Silverlight.GraphicalEditing4;
    using RalviVik.WAFServices.DataContracts.Common;
    using System;
    using System.ComponentModel;

    #endregion // References

    public class OverlayNode : Node
    {
        #region Fields

        /// <summary>
        /// Its Type must equal the AddOverlay process type name, and its Enabled flag drives
        /// IsEnabled.
        /// </summary>
        private ActivityDef addOverlayActDef;
        private Overlay overlay;
        private Area pageSizePix;

        #endregion

        #region Constructors

        public OverlayNode(
            ActivityDef addOverlayActDef,
            Overlay overlay,
            Graph graph,
            Area pageSizePix)
            : base(graph)
        {
            // Both checks throw ArgumentNullException. This includes a non-null activity of
            // another type and an overlay without an image, so ImageData can read Overlay.Image
            // without a null test.
            if (addOverlayActDef == null || addOverlayActDef.Type != ProcessType.AddOverlay.ToString())
                throw new ArgumentNullException("OverlayNode cannot be instantiated without an ActivityDef of type AddOverlay.");
            if (overlay == null || overlay.Image == null)
                throw new ArgumentNullException("OverlayNode cannot be instantiated without an Overlay.");

            this.addOverlayActDef = addOverlayActDef;
            this.overlay = overlay;
            this.pageSizePix = pageSizePix;
            // Relaying through this handler lets listeners on IsEnabled learn when the activity is
            // enabled or disabled in the configuration.
            this.addOverlayActDef.PropertyChanged += new PropertyChangedEventHandler(addOverlayActDef_PropertyChanged);
        }

        #endregion //Constructors

        #region Event handling

        /// <summary>
        /// Handles the PropertyChanged event of the AddOverlayActDef object.
        /// </summary>
        private void addOverlayActDef_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only "Enabled" is forwarded, renamed to the node's "IsEnabled" property. Other
            // activity changes are ignored.
            if (e.PropertyName == "Enabled")
                OnPropertyChanged("IsEnabled");
        }

        ~OverlayNode()
        {
            // A new delegate for the same instance method compares equal to the one registered in
            // the constructor, so this removal detaches that handler.
            addOverlayActDef.PropertyChanged -= new PropertyChangedEventHandler(addOverlayActDef_PropertyChanged);
        }

        #endregion    // Event handling

        #region Node Overrides

        public ActivityDef AddOverlayActDef
        {
            get
            {
                return addOverlayActDef;
            }
        }

        public override object Key
        {
            get
            {
                return overlay;
            }
        }

        protected override NodeType GetNodeType()
        {
            NodeType nodeType = base.Graph.Model.Type.GetNodeType("Overlay");

            return nodeType;
        }

        public override double Width
        {
            get
            {
                // The shown width is capped at the page width, but the setter stores the value
                // uncapped. With a box 3000 wide on a 2480-pixel page, the node reports 2480 while
                // the box keeps 3000.
                return Math.Min(Overlay.BoundingBox.Width, this.PageSizePix.Width);
            }
            set
            {
                Overlay.BoundingBox.Width = value;
            }
        }

        public override double Height
        {
            get
            {
                // Height follows the same rule, capped against the page height.
                return Math.Min(Overlay.BoundingBox.Height, this.PageSizePix.Height);
            }
            set
            {
                Overlay.BoundingBox.Height = value;
            }
        }

        public override double Left
        {
            get
            {
                // Left and Top pass straight through to the bounding box with no clamping.
                return Overlay.BoundingBox.Left;
            }
            set
            {
                Overlay.BoundingBox.Left = value;
            }
        }

        public override double Top
        {
            get
            {
                return Overlay.BoundingBox.Top;
            }
            set
            {
                Overlay.BoundingBox.Top = value;
            }
        }

        public override byte[] ImageData
        {
            get
            {
                return Overlay.Image.Data;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                return AddOverlayActDef.Enabled;
            }
            set
            {
                // The activity definition is the only source of the enabled state. Changing it
                // there raises IsEnabled through the handler above.
                throw new NotSupportedException("IsEnabled property of an OverlayNode cannot be set directly. It is set indirectly by enabling or disabling the corresponding ActivityDef of type AddOverlay in the underlying PrinterConfiguration.");
            }
        }

        #endregion		// Node Overrides

        #region Properties

        public Overlay Overlay
        {
            get
            {
                return overlay;
            }
        }

        public Area PageSizePix
        {
            get
            {
                return pageSizePix;
            }
        }

        #endregion // local Properties
    }
}
