/*
 * A model contract for the preview section: settings are loaded, saved and pages deleted by id
 * synchronously, while rotation and preview-image creation run as tasks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.PreviewSectionControl
{
    /// <summary>
    /// The preview section's documents and pages: persisted, deleted, rotated, previewed.
    /// </summary>
    public interface IPreviewSectionControlM
    {
        PersistableDocumentSettings Load();
        void Save(PersistableDocumentSettings settings);
        void Delete(IEnumerable<Guid> ids);
        /// <summary>
        /// The ids and System.Drawing rotation type match what RotateEventArgs carries, so its
        /// ThumbnailsToBeRotated and Rotation fit these parameters directly.
        /// </summary>
        Task Rotate(IEnumerable<Guid> pageIds, System.Drawing.RotateFlipType rotation);
        Task<BitmapImage> CreatePreview(Guid pageId);
    }
}
