using System;
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// A wizard: shows its selected step; raises SelectedItemChanged when the step changes and the
    /// bubbling Action event when a step asks for an action (WizardActionTypeArgs).
    /// </summary>
    public class DWWizard : ContentControl
    {
        public static readonly RoutedEvent ActionEvent =
            EventManager.RegisterRoutedEvent("Action", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DWWizard));

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(DWWizard), new PropertyMetadata(OnSelectedItemChanged));

        public event RoutedEventHandler Action
        {
            add { AddHandler(ActionEvent, value); }
            remove { RemoveHandler(ActionEvent, value); }
        }

        public event EventHandler<SelectedItemChangedEventArgs> SelectedItemChanged;

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var wizard = (DWWizard)d;
            wizard.Content = e.NewValue;
            var handler = wizard.SelectedItemChanged;
            if (handler != null)
            {
                handler(wizard, new SelectedItemChangedEventArgs(e.NewValue));
            }
        }
    }

    /// <summary>Carries the newly selected step of a DWWizard.</summary>
    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; private set; }
    }
}
