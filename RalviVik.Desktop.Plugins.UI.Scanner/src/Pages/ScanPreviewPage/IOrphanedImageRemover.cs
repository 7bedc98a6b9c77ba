/*
 * Declares an operation that takes document models and returns a resulting sequence of document
 * models.
 */
using System.Collections.Generic;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage
{
    public interface IOrphanedImageRemover
    {
        IEnumerable<DocumentM> Remove(IEnumerable<DocumentM> documentMs);
    }
}
