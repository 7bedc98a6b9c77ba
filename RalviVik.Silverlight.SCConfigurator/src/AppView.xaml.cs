/*
 * Routes the content frame's navigation requests to page instances kept in this control's
 * properties, instead of letting the frame load pages by Uri. ContentFrame_Navigating puts the
 * requested Uri into a single leading-slash form, assigns the matching page as frame content, and
 * then cancels the frame's own navigation. The page properties and IsScreenshotAvailable should be
 * set before any navigation, because they are read at that moment.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.SCConfigurator.Views;
using System.Windows.Navigation;
using RalviVik.Silverlight.SCConfigurator.Common;

namespace RalviVik.Silverlight.SCConfigurator
{
	public partial class AppView : UserControl
	{
        /// <summary>
        /// Chooses what "/ScreenshotPage" shows: true gives ConfigureWindowPage, false gives
        /// CaptureWindowPage.
        /// </summary>
        public bool IsScreenshotAvailable { get; set; }

        /// <summary>
        /// Pages assigned as frame content by ContentFrame_Navigating; the same instances are
        /// reused on each visit.
        /// </summary>
        public CaptureWindowPage CaptureWindowPage { get; set; }
        public ConfigureWindowPage ConfigureWindowPage { get; set; }
        public StartPage StartPage { get; set; }
        public TargetDialogPage TargetDialogPage { get; set; }
        public TestAndAssignPage TestAndAssignPage { get; set; }
        public ConnectPage ConnectPage { get; set; }

		public AppView()
		{
            InitializeComponent();            
		}     

        private void ContentFrame_Navigating( object sender, NavigatingCancelEventArgs e )
        {
            // WPF's frame raises Navigating also for the page instances set as Content below (no Uri), and gives a
            // Uri relative to the application, without the leading "/" that AppViewModel's page Uris have.
            if( e.Uri == null ) return;
            // Both "StartPage" and "/StartPage" become "/StartPage"; a Uri with no matching case
            // leaves the current content unchanged.
            switch( "/" + e.Uri.OriginalString.TrimStart('/') )
            {
                case "/StartPage":
                    ContentFrame.Content = this.StartPage;
                    break;

                case "/TargetDialogPage":
                    ContentFrame.Content = this.TargetDialogPage;
                    break;

                case "/ScreenshotPage":
                    if( IsScreenshotAvailable )
                    {
                        ContentFrame.Content = this.ConfigureWindowPage;
                    }
                    else
                    {
                        ContentFrame.Content = this.CaptureWindowPage;
                    }
                    break;

                case "/ConnectPage":
                    ContentFrame.Content = this.ConnectPage;
                    break;

                case "/TestAndAssignPage":
                    ContentFrame.Content = this.TestAndAssignPage;
                    break;
            }

            // Set on every request that has a Uri, matched or not, so the frame never loads a page
            // by itself.
            e.Cancel = true;            
        }

        private void ContentFrame_Navigated( object sender, NavigationEventArgs e )
        {            
        }

	}
}
