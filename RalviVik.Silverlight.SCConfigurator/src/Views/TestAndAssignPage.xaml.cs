/*
 * Page that AppView shows for "/TestAndAssignPage". It only builds its XAML-defined content, and
 * its empty OnNavigatedTo override runs no code on arrival.
 */
using System.Windows;
using System.Windows.Controls;
using Page = System.Windows.Controls.Navigation.Page;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Model;
using System.Windows.Navigation;
using RalviVik.Silverlight.SCConfigurator.Views;

namespace RalviVik.Silverlight.SCConfigurator.Views
{
	public partial class TestAndAssignPage : Page
	{
		public TestAndAssignPage()
		{
			// Required to initialize variables
			InitializeComponent();
		}

		protected override void OnNavigatedTo( NavigationEventArgs e )
		{

		}
	}
}
