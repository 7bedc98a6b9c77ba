/*
 * Code-behind for a document page item. Each time its context menu loads, the "split here" entry
 * is enabled only when the page is selected and its placement target's tag number is at most 1.
 */
using System.Windows;
using System.Windows.Controls;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;


namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentItemControl
{
    public partial class DocumentItem
    {


        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentItem"/> class.
        /// </summary>
        public DocumentItem()
        {
            InitializeComponent();
        }

        #region EventHandler

        private void ContextMenu_Loaded(object sender, RoutedEventArgs e)
        {
            ContextMenu contextMenu = sender as ContextMenu;
            // The placement target's Tag must hold a boxed int, or this cast throws.
            var itemNunmber = (int)((contextMenu.PlacementTarget as FrameworkElement).Tag);
            bool isSelections = ((PagePreviewVM)this.DataContext).IsSelected;

            MenuItem splitMenuItem = null;
            foreach (var item in contextMenu.Items)
            {
                // Entries are matched by whether their header text contains the localized
                // SplitHere string. If several entries match, the last one wins.
                if (item is MenuItem && ((item as MenuItem).Header as string).Contains(Properties.Resources.SplitHere))
                {
                    splitMenuItem = item as MenuItem;
                }
            }
            if (splitMenuItem != null)
            {
                // Example: tag 2 disables the entry whatever the selection; tag 1 on a selected
                // page enables it.
                if (itemNunmber > 1 || !isSelections) 
                {
                    splitMenuItem.IsEnabled = false;
                }
                else
                {
                    splitMenuItem.IsEnabled = true;
                }
            }
        }
        #endregion
    }
}
