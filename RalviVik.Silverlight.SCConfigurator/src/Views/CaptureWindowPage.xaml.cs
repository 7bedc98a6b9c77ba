/*
 * Page that AppView shows for "/ScreenshotPage" while no screenshot is available; it only builds
 * its XAML-defined content.
 */
using System.Windows.Controls;
using Page = System.Windows.Controls.Navigation.Page;
using RalviVik.Silverlight.SCConfigurator.Common;
using System.Windows.Navigation;

namespace RalviVik.Silverlight.SCConfigurator.Views
{
	public partial class CaptureWindowPage : Page
	{		
		public CaptureWindowPage()
		{
			InitializeComponent();		
		}

		protected override void OnNavigatedTo( NavigationEventArgs e )
		{
			
		}

	}
}
