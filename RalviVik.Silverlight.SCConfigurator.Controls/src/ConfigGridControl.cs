/*
 * Templated control with two Telerik grids, recent and all settings, whose column headers are
 * localized when the template is applied and whose rows show their last cell only while hovered.
 * OnApplyTemplate reads a LanguageHandler property from the DataContext by reflection, sets each
 * named column's header from it, and hooks RowLoaded and RowUnloaded on both grids. Those handlers
 * attach and detach per-row MouseEnter and MouseLeave handlers as row containers come and go.
 * Entering a row first hides the last cell of every realized row in that grid, then shows its own
 * and captures the mouse to the control; leaving hides it again and releases the capture.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.Localization;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;


namespace RalviVik.Silverlight.SCConfigurator.Controls
{
    /// <summary>
    /// Column parts the template is expected to provide; code treats each as optional and skips any
    /// that is missing.
    /// </summary>
    [TemplatePart(Name = "colRecentActive", Type = typeof(GridViewDataColumn))]
    [TemplatePart(Name = "colAllActive", Type = typeof(GridViewDataColumn))]
    [TemplatePart(Name = "colAllName", Type = typeof(GridViewDataColumn))]
    [TemplatePart(Name = "colAllLastModified", Type = typeof(GridViewDataColumn))]
    [TemplatePart(Name = "colRecentType", Type = typeof(GridViewDataColumn))]
    [TemplatePart(Name = "colAllType", Type = typeof(GridViewDataColumn))]
    [TemplatePart(Name = "colRecentName", Type = typeof(GridViewDataColumn))]
    [TemplatePart(Name = "colRecentLastAccessed", Type = typeof(GridViewDataColumn))]
    public class ConfigGridControl : Control
    {
        #region fields

        /// <summary>
        /// Opacity given to the last cell's content when its row is not hovered; 0.0 makes it fully
        /// transparent.
        /// </summary>
        private const double btnReducedOpacity = 0.0;

        /// <summary>
        /// Column references from the template; the Recent and All sets mirror each other and share
        /// header resource keys except for their date column.
        /// </summary>
        private GridViewDataColumn colRecentActive;

        private GridViewDataColumn colRecentType;
        private GridViewDataColumn colRecentName;
        private GridViewDataColumn colRecentLastAccessed;

        private GridViewDataColumn colAllActive;
        private GridViewDataColumn colAllType;
        private GridViewDataColumn colAllName;
        private GridViewDataColumn colAllLastModified;

        /// <summary>
        /// Localizer taken from the DataContext in OnApplyTemplate; it is read only there, so a
        /// later DataContext change does not replace it.
        /// </summary>
        private LocalizationHandler LanguageHandler;
        /// <summary>
        /// Found by the part names grdRecentSettings and grdAllSettings; both grids feed the same
        /// row handlers.
        /// </summary>
        private RadGridView rgvRecentSettings;
        private RadGridView rgvAllSettings;

        #endregion

        #region constructors

        public ConfigGridControl()
        {
            // Makes the framework look up the default style, and with it the template holding the
            // parts, keyed by ConfigGridControl.
            this.DefaultStyleKey = typeof(ConfigGridControl);
        }

        #endregion

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Reflection lets any DataContext type serve as long as it has a public
            // LanguageHandler property, so the DataContext must already be set when the template
            // is applied; a value that is not a LocalizationHandler yields null.
            LanguageHandler = (DataContext.GetType().GetProperty("LanguageHandler").GetValue(DataContext, null)) as LocalizationHandler;

            // Each column is fetched by name and given a header only if the template provides it;
            // a missing part leaves its field null and its header unset.
            colRecentActive = GetTemplateChild("colRecentActive") as GridViewDataColumn;
            if (colRecentActive != null)
            {
                colRecentActive.Header = LanguageHandler.GetLocalizedString("Configurator_StartPage_gridConfigurations_colActive");
            }

            colRecentType = GetTemplateChild("colRecentType") as GridViewDataColumn;
            if (colRecentType != null)
            {
                colRecentType.Header = LanguageHandler.GetLocalizedString("Configurator_StartPage_gridConfigurations_colType");
            }

            colRecentName = GetTemplateChild("colRecentName") as GridViewDataColumn;
            if (colRecentName != null)
            {
                colRecentName.Header = LanguageHandler.GetLocalizedString("Configurator_StartPage_gridConfigurations_colName");
            }

            colRecentLastAccessed = GetTemplateChild("colRecentLastAccessed") as GridViewDataColumn;
            if (colRecentLastAccessed != null)
            {
                colRecentLastAccessed.Header = LanguageHandler.GetLocalizedString("Configurator_StartPage_gridConfigurations_colLastAccess");
            }

            colAllActive = GetTemplateChild("colAllActive") as GridViewDataColumn;
            if (colAllActive != null)
            {
                colAllActive.Header = LanguageHandler.GetLocalizedString("Configurator_StartPage_gridConfigurations_colActive");
            }

            colAllType = GetTemplateChild("colAllType") as GridViewDataColumn;
            if (colAllType != null)
            {
                colAllType.Header = LanguageHandler.GetLocalizedString("Configurator_StartPage_gridConfigurations_colType");
            }

            colAllName = GetTemplateChild("colAllName") as GridViewDataColumn;
            if (colAllName != null)
            {
                colAllName.Header = LanguageHandler.GetLocalizedString("Configurator_StartPage_gridConfigurations_colName");
            }

            colAllLastModified = GetTemplateChild("colAllLastModified") as GridViewDataColumn;
            if (colAllLastModified != null)
            {
                // The All grid's date column uses the last-modified text, where the Recent grid's
                // uses last-access.
                colAllLastModified.Header = LanguageHandler.GetLocalizedString("Configurator_StartPage_gridConfigurations_colLastModified");
            }

            // The sender is not used by the row handlers, since row_MouseEnter gets the grid from
            // the row itself.
            rgvRecentSettings = (GetTemplateChild("grdRecentSettings") as RadGridView);
            if (rgvRecentSettings != null)
            {
                rgvRecentSettings.RowLoaded += new EventHandler<RowLoadedEventArgs>(settingsGrid_RowLoaded);
                rgvRecentSettings.RowUnloaded += new EventHandler<RowUnloadedEventArgs>(settingsGrid_RowUnloaded);
            }

            rgvAllSettings = (GetTemplateChild("grdAllSettings") as RadGridView);
            if (rgvAllSettings != null)
            {
                rgvAllSettings.RowLoaded += new EventHandler<RowLoadedEventArgs>(settingsGrid_RowLoaded);
                rgvAllSettings.RowUnloaded += new EventHandler<RowUnloadedEventArgs>(settingsGrid_RowUnloaded);
            }
        }

        #region public properties

        /// <summary>
        /// Row-details mode held as a dependency property so the template or callers can bind to
        /// it.
        /// </summary>
        public GridViewRowDetailsVisibilityMode RowDetailsVisibility
        {
            get { return (GridViewRowDetailsVisibilityMode)GetValue(RowDetailsVisibilityProperty); }
            set { SetValue(RowDetailsVisibilityProperty, value); }
        }
        public static readonly DependencyProperty RowDetailsVisibilityProperty = DependencyProperty.Register("RowDetailsVisibility", typeof(GridViewRowDetailsVisibilityMode), typeof(ConfigGridControl), new PropertyMetadata(new PropertyChangedCallback(OnRowDetailsVisibilityChanged)));

        #endregion

        #region callbacks

        private static void OnRowDetailsVisibilityChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Detaches the hover handlers when a row container unloads, pairing with
        /// settingsGrid_RowLoaded; -= with a new delegate works because delegates compare by target
        /// and method, so a container loaded again ends up with one handler of each kind, not two.
        /// </summary>
        private void settingsGrid_RowUnloaded(object sender, RowUnloadedEventArgs e)
        {
            var row = e.Row as GridViewRow;
            if (row != null)
            {
                row.MouseEnter -= new MouseEventHandler(row_MouseEnter);
                row.MouseLeave -= new MouseEventHandler(row_MouseLeave);
            }
        }

        private void settingsGrid_RowLoaded(object sender, RowLoadedEventArgs e)
        {
            // Only GridViewRow containers get hover handlers; other row kinds in e.Row are
            // skipped.
            var row = e.Row as GridViewRow;
            if (row != null)
            {
                row.MouseEnter += new MouseEventHandler(row_MouseEnter);
                row.MouseLeave += new MouseEventHandler(row_MouseLeave);
            }
        }

        /// <summary>
        /// Sets the left row's last-cell content back to btnReducedOpacity, the same cell
        /// row_MouseEnter made visible.
        /// </summary>
        private void row_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            GridViewRowItem rowItem = sender as GridViewRowItem;
            if (rowItem != null)
            {
                (rowItem.Cells[rowItem.Cells.Count - 1].Content as UIElement).Opacity = btnReducedOpacity;
            }

            // Runs even when the sender is not a row item, so the capture taken in row_MouseEnter
            // is released on every leave.
            ReleaseMouseCapture();
        }

        /// <summary>
        /// Shows the last-cell content of the hovered row alone: every realized row in the same
        /// grid is hidden first, then this row's cell is set to opacity 1.
        /// </summary>
        private void row_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            GridViewRowItem rowItem = sender as GridViewRowItem;

            if (rowItem != null)
            {
                // The grid comes from the row, so one handler serves both the recent and the all
                // grid.
                RadGridView parentGrid = rowItem.GridViewDataControl as RadGridView;
                hideRowButtons(parentGrid);

                (rowItem.Cells[rowItem.Cells.Count - 1].Content as UIElement).Opacity = 1;
                // Captures the mouse on the control itself, not on the row; row_MouseLeave
                // releases it.
                CaptureMouse();
            }
        }

        /// <summary>
        /// Grid selection is untouched; only button opacity changes. Rows that have no container
        /// yet are skipped.
        /// </summary>
        private void hideRowButtons(RadGridView rgvGrid)
        {
            // Walks every item, but only those whose ContainerFromItem returns a row are changed.
            foreach (var item in rgvGrid.Items)
            {
                GridViewRow row = rgvGrid.ItemContainerGenerator.ContainerFromItem(item) as GridViewRow;
                if (row != null && row.Cells != null)
                {
                    // The last cell is the one the hover handlers show and hide.
                    GridViewCellBase lastCell = row.Cells[row.Cells.Count - 1];

                    // Cells with no content are left as they are.
                    if (lastCell.Content != null)
                    {
                        UIElement el = lastCell.Content as UIElement;
                        el.Opacity = btnReducedOpacity;
                    }
                }
            }
        }
        #endregion
    }
}
