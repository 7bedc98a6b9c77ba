/*
 * Lets the user pan the image inside windowScrollViewer by dragging it with the left mouse button.
 * Page_Loaded wires the three mouse handlers once. Button down records the starting scroll offsets
 * and pointer position and captures the mouse. Each move then scrolls by the pointer's travel from
 * that start, kept within the scrollable range. Button up ends the drag.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Page = System.Windows.Controls.Navigation.Page;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.SCConfigurator.Common;
using System.Windows.Controls.Navigation;
using System.Windows.Navigation;


namespace RalviVik.Silverlight.SCConfigurator.Views
{
	public partial class ConfigureWindowPage : Page
	{
        #region Private fields and methods

		// start positions fo pan operation
		private bool eventHandlersAttached = false;
		/// <summary>
		/// True only between a left-button press on imgWindow and its release; MouseMove ignores
		/// the mouse while this is false.
		/// </summary>
		private bool panning = false;
		private double startScrollOffsetX;
		private double startScrollOffsetY;
		private double startScrollViewerX;
		private double startScrollViewerY;        

		public ConfigureWindowPage()
		{
			InitializeComponent();
		}

		private void Page_Loaded( object sender, RoutedEventArgs e )
		{
			AttachEventHandlers();
		
		}

		private void AttachEventHandlers()
		{
			// Loaded can fire again when the page re-enters the visual tree; the flag keeps each
			// handler from being attached twice.
			if( !eventHandlersAttached )
			{
				eventHandlersAttached = true;

				#region Wire up windowScrollViewer (for panning)
				imgWindow.MouseLeftButtonDown += new MouseButtonEventHandler( imgWindow_MouseLeftButtonDown );
				imgWindow.MouseMove += new MouseEventHandler( imgWindow_MouseMove );
				imgWindow.MouseLeftButtonUp += new MouseButtonEventHandler( imgWindow_MouseLeftButtonUp );
				#endregion Wire up windowScrollViewer (for panning)
			}
		}
		#endregion Private fields and methods


		#region Event handlers
		private void imgWindow_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
		{
			panning = true;
			// Capture keeps move and button-up events arriving even if the pointer leaves the
			// image, so the drag still ends.
			imgWindow.CaptureMouse();
			startScrollOffsetX = windowScrollViewer.HorizontalOffset;
			startScrollOffsetY = windowScrollViewer.VerticalOffset;
			// Measured against the scroll viewer rather than the image, because the image itself
			// shifts as it scrolls.
			startScrollViewerX = e.GetPosition( windowScrollViewer ).X;
			startScrollViewerY = e.GetPosition( windowScrollViewer ).Y;
		}

		private void imgWindow_MouseMove( object sender, MouseEventArgs e )
		{
			if( panning )
			{
				double x = e.GetPosition( windowScrollViewer ).X;
				double y = e.GetPosition( windowScrollViewer ).Y;
				double deltaX = x - startScrollViewerX;
				double deltaY = y - startScrollViewerY;
				// Content follows the pointer: start offset 100 with the pointer moved 30 right
				// gives 70. The upper bound is applied here and zero is applied below.
				double targetX = Math.Min( startScrollOffsetX - deltaX, windowScrollViewer.ScrollableWidth );
				double targetY = Math.Min( startScrollOffsetY - deltaY, windowScrollViewer.ScrollableHeight );

				targetX = Math.Max( targetX, 0.0 );
				targetY = Math.Max( targetY, 0.0 );

				// Scrolls only when the clamped target differs from the current offset.
				if( windowScrollViewer.HorizontalOffset != targetX )
				{
					windowScrollViewer.ScrollToHorizontalOffset( targetX );
				}

				if( windowScrollViewer.VerticalOffset != targetY )
				{
					windowScrollViewer.ScrollToVerticalOffset( targetY );
				}
			}
		}

		private void imgWindow_MouseLeftButtonUp( object sender, MouseButtonEventArgs e )
		{
			if( panning )
			{
				panning = false;
				imgWindow.ReleaseMouseCapture();
			}
		}

		protected override void OnNavigatedTo( NavigationEventArgs e )
		{
			
		}
		#endregion Event handlers

        private void comboBoxWindowTitleMatch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
	}
}
