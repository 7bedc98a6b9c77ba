// Stand-in for Silverlight's navigation Page (System.Windows.Controls.Navigation): a WPF Page whose OnNavigatedTo
// and OnNavigatedFrom run when its frame navigates to it and away from it.
using System;
using System.Windows;
using System.Windows.Navigation;

namespace System.Windows.Controls.Navigation
{
    public class Page : System.Windows.Controls.Page
    {
        private NavigationService service;
        private bool isCurrent;

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected virtual void OnNavigatedFrom(NavigationEventArgs e)
        {
        }

        /// <summary>The frame's NavigationService reaches the page when the frame shows it: from then on its
        /// navigations tell the page when it is entered and left.</summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            var newService = e.NewValue as NavigationService;
            if (newService != null && newService != service)
            {
                if (service != null) service.Navigated -= OnServiceNavigated;
                service = newService;
                service.Navigated += OnServiceNavigated;
            }
        }

        private void OnServiceNavigated(object sender, NavigationEventArgs e)
        {
            if (e.Content == this)
            {
                isCurrent = true;
                OnNavigatedTo(e);
            }
            else if (isCurrent)
            {
                isCurrent = false;
                OnNavigatedFrom(e);
            }
        }
    }
}
