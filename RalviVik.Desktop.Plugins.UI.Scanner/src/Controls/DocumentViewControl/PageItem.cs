using System;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentViewControl
{
    /// <summary>
    /// Class representing one preview thumbnail page in the list of pages.
    /// </summary>
    public class PageItem
    {
        /// <summary>
        /// Unique Id of the item.
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>
        /// Absolut ordinal number in the list of images
        /// </summary>
        public int AbsolutOrdinal { get; private set; }

        /// <summary>
        /// Relative ordinal number in the list of images
        /// </summary>
        public int RelativeOrdinal { get; private set; }

        /// <summary>
        /// Width of the image.
        /// </summary>
        public double Width { get; private set; }

        /// <summary>
        /// Height of the image. 
        /// </summary>
        public double Height { get; private set; }

        /// <summary>
        /// Constructor of a PageItem.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="absOrdinal"></param>
        /// <param name="relOrdinal"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        internal PageItem(Guid id, int absOrdinal, int relOrdinal, double width, double height)
        {
            // Width and Height are the thumbnail size. The ordinals are stored as given, with no
            // check against each other.
            this.Id = id;
            this.AbsolutOrdinal = absOrdinal;
            this.RelativeOrdinal = relOrdinal;
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// Constructor of a PageItem.
        /// </summary>
        /// <param name="thumbnail"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        internal PageItem(Thumbnail thumbnail, double width, double height)
        {
            // With a null thumbnail, Id stays Guid.Empty and both ordinals stay 0. Only the size
            // is set.
            if (thumbnail != null)
            {
                this.Id = thumbnail.Id;
                this.AbsolutOrdinal = thumbnail.AbsolutOrdinal;
                this.RelativeOrdinal = thumbnail.RelativeOrdinal;
            }

            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// Updates the ordinal numbers given that this PageItem is addapted to a new position in the pages list.
        /// </summary>
        /// <param name="value">The new ordinal number.</param>
        /// If duplex is enabled, absolute and relative ordinal still remain the same
        /// as absolute is used for the display of the pagenumbers, whereas relative 
        /// is used for the splitting/duplex grouping algorithms. If duplex is disabled,
        /// absolute and relative are always the same. This is relevant when there is at
        /// least one split after a DocumentGroup that has an odd amount of pages on duplex
        /// scan since absolute numbering is compressesed and always continued after the split.
        public void UpdateOrdinal(int value)
        {
            // After this call both ordinals are equal. For example, an item with absolute 5 and
            // relative 6 becomes 3 and 3 after UpdateOrdinal(3).
            this.AbsolutOrdinal = value;
            this.RelativeOrdinal = value;
        }
    }
}
