/*
 * Code-behind for the main window. It only runs InitializeComponent, and App assigns a
 * MainViewModel as its DataContext.
 */
namespace RalviVik.LogCollector.Client
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        #region Constructors and Destructors

        public MainWindow()
        {
            this.InitializeComponent();
        }
        #endregion
    }
}
