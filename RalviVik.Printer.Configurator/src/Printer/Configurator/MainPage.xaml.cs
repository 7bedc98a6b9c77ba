/*
 * Hosts the configurator shell, made up of a navigation panel and a content frame. It gives the
 * shared ViewModelLocator its dialog service. Before leaving a page, it asks the page's PageVM to
 * flush or validate its changes, and it navigates only after the PageVM agrees.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

using RalviVik.Silverlight.Controls4;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Jobs.Config;
using System.IO.IsolatedStorage;

namespace RalviVik.Printer.Configurator
{
    public partial class MainPage : UserControl
    {
        #region Public Members

        public IDialogService DialogService { get; private set; }

        #endregion Public Members

        public MainPage()
        {            
            InitializeComponent();
            // The dialog service is created here but handed to the locator only once the page has
            // loaded, in MainPage_Loaded.
            DialogService = new PcDialogService();
            Loaded += MainPage_Loaded;
        }

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel.MainViewModel viewModel = (ViewModel.MainViewModel) DataContext;
            
            //For some reason the ViewModelLocator resource has different instances depending on where we are called within the app.
            //from Configurator.ViewModel.ViewModelLocator or from MainPage.xaml.
            {
                // The instance under the "Locator" application resource gets the service, because
                // IncreaseQuota_Click looks it up there too.
                ViewModelLocator loc = Application.Current.Resources["Locator"] as ViewModelLocator;
                if (loc != null)
                {
                    loc.DialogService = DialogService;
                }
            }            
        }

        #region Event Handling

        private void ContentFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
        }

        private void ContentFrame_Navigated(object sender, NavigationEventArgs e)
        {
        }

        /// <summary>
        /// IsolatedStorageFile.IncreaseQuotaTo needs a user-initiated event, which is why it runs
        /// from a click handler.
        /// </summary>
        private void IncreaseQuota_Click(object sender, RoutedEventArgs e)
        {
            //Check for space in isolated storage
            IsolatedStorageFile userIsoStore = IsolatedStorageFile.GetUserStoreForApplication();
            // The quota is raised to 100000000 bytes only when it is below that; otherwise the
            // user is told it is already set.
            if (userIsoStore.Quota < 100000000L)
            {
                userIsoStore.IncreaseQuotaTo(100000000L);
            }
            else
            {
                string title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Info");
                string message = App.Instance.Localization.GetLocalizedString("DWPC_InfoMsg_QuotaAlreadySet", 100);
                string message2 = string.Empty;
                string btnOkText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

                ViewModelLocator loc = Application.Current.Resources["Locator"] as ViewModelLocator;
                if (loc != null &&
                    loc.DialogService != null)
                {
                    loc.DialogService.ShowInfo(title, message, message2, btnOkText, null);
                }
                else
                {
                    // On fallback show the default Message Box of Silverlight.
                    MessageBox.Show(message + "\n" + message2, title, MessageBoxButton.OK);
                }
               
            }
        }

        private void navPanel_SelectedItemChanged(object sender, ItemSelectedArgs args)
        {
            NavigationPanelItem navPanelItem = args.SelectedObject as NavigationPanelItem;
            if (navPanelItem != null)
            {
                // The mode's page URI "/X" names the page Pages/XPage.xaml (Silverlight's frame mapped it with a
                // UriMapper; WPF's Frame has none, so the mapping is made where the frame navigates).
                string navPointUrl = navPanelItem.Tag as string;
                if (navPointUrl != null)
                {
                    // When the current page has a PageVM, navigation waits for its FlushChanges
                    // callback, and the URL travels along as the tag; a page without one is left
                    // at once.
                    PageVM pageVM = GetCurrentPageVM();
                    if (pageVM != null)
                        pageVM.FlushChanges(OnPageChangesFlushed, FlushType.Navigate, navPointUrl);
                    else
                        ContentFrame.Navigate(new System.Uri("/RalviVik.Printer.Configurator;component/Pages" + navPointUrl + "Page.xaml", System.UriKind.Relative));
                }
            }
        }

        /// <summary>
        /// FlushChanges calls this back: commit navigates to the page named by the tag, and
        /// otherwise the panel selection is rolled back so it still matches the page shown.
        /// </summary>
        private void OnPageChangesFlushed(bool commit, object tag)
        {
            string navPointUrl = tag as string;
            if (commit)
                ContentFrame.Navigate(new System.Uri("/RalviVik.Printer.Configurator;component/Pages" + navPointUrl + "Page.xaml", System.UriKind.Relative));
            else
                navPanel.RollbackSelection();
        }

        /// <summary>
        /// Returns null unless the frame shows a PcPage whose DataContext is a PageVM.
        /// </summary>
        private PageVM GetCurrentPageVM()
        {
            PcPage pcPage = this.ContentFrame.Content as PcPage;
            if (pcPage != null)
            {
                PageVM result = pcPage.DataContext as PageVM;
                return result;
            }
            return null;
        }

        /// <summary>
        /// Runs on every frame navigation, including the one started after a flush, and cancels it
        /// while the current PageVM reports that it cannot be left.
        /// </summary>
        private void ContentFrame_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            PageVM pageVm;
            if ((pageVm = this.GetCurrentPageVM()) != null)
            {
                bool navigatingOut = pageVm.ValidateNavigatingOut();
                if (!navigatingOut)
                {
                    e.Cancel = true;
                    navPanel.RollbackSelection();
                }
            }
        }

        #endregion Event Handling
    }
}
