/*
 * Code-behind that binds a multiple-matching view model and closes the hosting window when the
 * close button is clicked.
 */
using System.Windows;
using RalviVik.Desktop.Plugins.SmartConnect.ViewModels;

namespace RalviVik.Desktop.Plugins.SmartConnect.Views
{
    public partial class MultipleMatchingView
    {
        public MultipleMatchingView(MultipleMachingViewModel multipleMatchingViewModel, Window parentWindow)
        {
            // The view model is given the hosting window, and DataContext is set before
            // InitializeComponent, so the XAML loads with its data context already in place.
            multipleMatchingViewModel.View = parentWindow;
            DataContext = multipleMatchingViewModel;
            InitializeComponent();
        }

        void btnClose_Click(object sender, RoutedEventArgs e)
        {
            ParentWindow.Close();
        }
    }
}
