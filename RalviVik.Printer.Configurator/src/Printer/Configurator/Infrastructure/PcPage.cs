/*
 * Base page class that forwards each navigation into or out of the page as a NavArgs message on
 * the MVVM Light default messenger, tagged with the direction, so the page's view model can react
 * without handling page events itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RalviVik.Printer.Configurator.Wrappers;
using System.Windows.Navigation;
using GalaSoft.MvvmLight.Messaging;

namespace RalviVik.Printer.Configurator.Infrastructure {
    /// <summary>
    /// Customized page class
    /// </summary>
    public class PcPage:System.Windows.Controls.Navigation.Page {
        public PcPage() { }

        protected override void OnNavigatedTo(NavigationEventArgs e) {
            // The runtime type of DataContext is used as the messenger token, so only recipients
            // registered with that type as token receive this; DataContext must be set before
            // navigation happens.
            Messenger.Default.Send<NavArgs>(new NavArgs(e, NavDirection.To), this.DataContext.GetType());
            
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e) {

            Messenger.Default.Send<NavArgs>(new NavArgs(e, NavDirection.From), this.DataContext.GetType());
          
        }
    }

    /// <summary>
    /// Navigation Arguments holding the navigation event and its direction
    /// </summary>
    public class NavArgs {
        public NavigationEventArgs EventArgs { get; private set; }
        public NavDirection Direction { get; private set;}

        public NavArgs(NavigationEventArgs _args, NavDirection _direction) {
            EventArgs = _args;
            Direction = _direction;
        }
    }


}
