/*
 * Keeps the elements grid in this tab sheet usable: whenever cells are newly selected, the first
 * of them is scrolled into view, and once the grid has loaded, its first three column headers are
 * replaced with localized text. That text comes from a LocalizationHandler read by reflection from
 * a public "LanguageHandler" property on the DataContext, so any view model exposing such a
 * property works.
 */
#region NAMESPACES.

using System;
using System.Windows.Controls;
using System.Windows;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.Localization;
using System.Reflection;
using Microsoft.Practices.Prism.Commands;
using Telerik.Windows.Controls.GridView;

#endregion // End NAMESPACES.

namespace RalviVik.Silverlight.SCConfigurator.Controls.Tabsheets
{
    /// <summary>
    /// Main Editor Tabsheet which has 2 custom editor controls
    /// for connection between 2 source objects or as a Forward Feed
    /// </summary>
    public partial class EditorTabsheet : UserControl
    {
        #region PUBLIC CONSTRUCTORS

        /// <summary>
        /// Default Constructor
        /// </summary>
        public EditorTabsheet()
        {
            // Initialize the Components on this Screen
            InitializeComponent();

            ElementsGrid.SelectedCellsChanged += new EventHandler<Telerik.Windows.Controls.GridView.GridViewSelectedCellsChangedEventArgs>( ElementsGrid_SelectedCellsChanged );
            ElementsGrid.DataLoaded += new EventHandler<EventArgs>( ElementsGrid_DataLoaded ); 
        }

        #endregion // End PUBLIC CONSTRUCTORS




        private void ElementsGrid_SelectedCellsChanged( object sender, Telerik.Windows.Controls.GridView.GridViewSelectedCellsChangedEventArgs e )
        {
            // A change that only removes cells from the selection has no added cells, so nothing
            // scrolls.
            if ( e.AddedCells.Count > 0 )
            {
                // Only the first added cell is scrolled to; other cells added in the same change
                // may stay off-screen.
                ElementsGrid.ScrollIntoView( e.AddedCells[ 0 ] );
            }
        }


        private void ElementsGrid_Loaded( object sender, RoutedEventArgs e )
        {
            Type contextType = DataContext.GetType();

            // GetProperty returns null when no public property has this name, and the headers then
            // keep their XAML text.
            PropertyInfo languageHandlerProperty = contextType.GetProperty( "LanguageHandler" );

            if ( null != languageHandlerProperty )
            {
                // The as-cast leaves handler null if the property holds some other type, which
                // again skips localization.
                LocalizationHandler handler = languageHandlerProperty.GetValue( DataContext, null ) as LocalizationHandler;

                if ( null != handler )
                {
                    // Columns 0, 1 and 2 are taken to be the type, element and field columns, in
                    // that order.
                    this.ElementsGrid.Columns[ 0 ].Header = handler.GetLocalizedString( "Configurator_ConnectPage_ElementsTabsheet_hdrType" );
                    this.ElementsGrid.Columns[ 1 ].Header = handler.GetLocalizedString( "Configurator_ConnectPage_ElementsTabsheet_hdrElement" );
                    this.ElementsGrid.Columns[ 2 ].Header = handler.GetLocalizedString( "Configurator_ConnectPage_ElementsTabsheet_hdrField" );
                }
            }
        }


        private void ElementsGrid_DataLoaded( object sender, EventArgs e )
        {
        }
    }
}
