using System;
using System.Collections.Generic;
using System.Drawing;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentViewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.PageItemControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl
{
    /// <summary>
    /// The pages to delete.
    /// </summary>
    public class DeletionEventArgs : EventArgs
    {
        public DeletionEventArgs(IEnumerable<Guid> thumbnailsToBeDeleted)
        {
            ThumbnailsToBeDeleted = thumbnailsToBeDeleted;
        }

        public IEnumerable<Guid> ThumbnailsToBeDeleted { get; private set; }
    }

    /// <summary>
    /// The pages to rotate and by how much; PageItemControlVM is the page of the document view that asked, if any.
    /// </summary>
    public class RotateEventArgs : EventArgs
    {
        public RotateEventArgs(RotateFlipType rotation)
            : this(null, new List<Guid>(), rotation)
        {
        }

        public RotateEventArgs(PageItemControlVM pageItemControlVM, IEnumerable<Guid> thumbnailsToBeRotated, RotateFlipType rotation)
        {
            PageItemControlVM = pageItemControlVM;
            ThumbnailsToBeRotated = thumbnailsToBeRotated;
            Rotation = rotation;
        }

        public PageItemControlVM PageItemControlVM { get; private set; }

        public IEnumerable<Guid> ThumbnailsToBeRotated { get; private set; }

        public RotateFlipType Rotation { get; private set; }
    }

    /// <summary>
    /// Splits a document before the page of the cut-off ordinal; DocumentViewControlVM is the open document view, if any.
    /// </summary>
    public class SplitDocumentEventArgs : EventArgs
    {
        public SplitDocumentEventArgs(int cutOffOrdinal)
        {
            CutOffOrdinal = cutOffOrdinal;
        }

        public int CutOffOrdinal { get; private set; }

        public DocumentViewControlVM DocumentViewControlVM { get; set; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(int selectedPageIndex)
        {
            SelectedPageIndex = selectedPageIndex;
        }

        public int SelectedPageIndex { get; private set; }
    }

    public class UploadEventArgs : EventArgs
    {
    }
}
