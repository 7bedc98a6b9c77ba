/*
 * Display-side counterpart of a page. It pairs the page identity, side, security flag and ordinals
 * with the image file shown for it.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
    using System;
    using System.IO;

    public class Thumbnail
    {
        public Guid Id { get; private set; }

        public FileInfo ImageFile { get; private set; }

        public bool IsSecurePage { get; private set; }

        public bool IsFrontPage { get; private set; }

        public int AbsolutOrdinal { get; private set; }

        public int RelativeOrdinal { get; private set; }

        public bool IsReplacement { get; set; }

        internal Thumbnail(Guid id, FileInfo imageFile, bool isSecure, bool isFront, int absOrdinal, int relOrdinal)
        {
            Id = id;
            ImageFile = imageFile;
            IsSecurePage = isSecure;
            IsFrontPage = isFront;
            AbsolutOrdinal = absOrdinal;
            RelativeOrdinal = relOrdinal;
        }

        /// <summary>
        /// Sets both the absolute and the relative ordinal to the same value. For example,
        /// UpdateOrdinal(3) leaves AbsolutOrdinal = 3 and RelativeOrdinal = 3.
        /// </summary>
        public void UpdateOrdinal(int value)
        {
            AbsolutOrdinal = value;
            RelativeOrdinal = value;
        }
    }
}
