/*
 * Represents a face sample's page image as a graph node pinned at the origin and sized to the
 * image area. The face sample serves as its key, and its node type is resolved by the name "Page".
 */
namespace RalviVik.Printer.Configurator.Model
{
    #region References

    using RalviVik.Jobs.Config;
    using RalviVik.Silverlight.GraphicalEditing4;
    using RalviVik.WAFServices.DataContracts.Common;

    #endregion // References

    public class PageNode : Node
    {
        #region Fields

        private FaceSample faceSample;

        #endregion

        #region Constructors

        public PageNode(FaceSample faceSample, Graph graph)
            : base(graph)
        {
            this.faceSample = faceSample;
        }

        #endregion //Constructors

        #region Node Overrides

        public override object Key
        {
            get
            {
                return FaceSample;
            }
        }

        protected override NodeType GetNodeType()
        {
            return base.Graph.Model.Type.GetNodeType("Page");
        }

        public override double Width
        {
            get
            {
                // With no image the page reports zero width and height, and ImageData likewise
                // returns null.
                if (Image == null)
                    return 0;

                return Image.Area.Width;
            }
        }

        public override double Height
        {
            get
            {
                if (Image == null)
                    return 0;

                return Image.Area.Height;
            }
        }

        public override double Left
        {
            get
            {
                // Left and Top are fixed at 0, which anchors the page at the graph's origin.
                return 0;
            }
        }

        public override double Top
        {
            get
            {
                return 0;
            }
        }

        public override byte[] ImageData
        {
            get
            {
                // Covers both a missing image and an image without data.
                if (Image == null || Image.Data == null)
                    return null;

                return Image.Data;
            }
        }

        #endregion		// Node Overrides

        #region Properties

        public MeasuredImageBase Image
        {
            get
            {
                // Read through FaceSample on every access, so a replaced sample image shows up in
                // the size and image data without rebuilding the node.
                return FaceSample.Image;
            }
        }

        public FaceSample FaceSample
        {
            get
            {
                return faceSample;
            }
        }

        #endregion // local Properties
    }
}
