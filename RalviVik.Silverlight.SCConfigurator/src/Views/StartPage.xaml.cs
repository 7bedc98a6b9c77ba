/*
 * Page that AppView shows for "/StartPage"; it only builds its XAML-defined content.
 */
using System.Windows.Controls;
using Page = System.Windows.Controls.Navigation.Page;
using System.Windows.Navigation;

namespace RalviVik.Silverlight.SCConfigurator.Views
{
	public partial class StartPage : Page
	{
		public StartPage()
		{
			InitializeComponent();
		}


		protected override void OnNavigatedTo( NavigationEventArgs e )
		{
	
		}
	}
}
