/*
 * A list box whose item rows detect double clicks themselves and raise a DoubleClick event. The
 * first left-button release on a row starts a 300 ms DispatcherTimer. A second release while that
 * timer still runs stops it and raises DoubleClick. If the timer ticks first, the pending click is
 * dropped. Each row also binds its IsEnabled to an IsEnabled property of its data item.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System;


namespace RalviVik.Silverlight.Controls4
{
    public class AssignmentCategoryItemsV : ListBox
    {
        public AssignmentCategoryItemsV()
        {
            // Keeps the stock ListBox style and template instead of looking up a style keyed to
            // this subclass.
            this.DefaultStyleKey = typeof(ListBox);
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            // Every generated row is an AssignmentCategoryItemV, so each one gets the double-click
            // detection and the IsEnabled binding.
            return new AssignmentCategoryItemV();
        }
    }


    public class AssignmentCategoryItemV : ListBoxItem
    {
        private void MyListBoxItem_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Detection runs on button release, and this forwards to the handler named for the
            // press.
            MyListBoxItem_MouseLeftButtonDown(sender, e);
        }

        public event EventHandler DoubleClick;

        /// <summary>
        /// Null while no click is pending. A timer is created on the first click and dropped again
        /// by StopDoubleClickTimer.
        /// </summary>
        private DispatcherTimer _doubleClickTimer;



        public AssignmentCategoryItemV()
        {

            this.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(MyListBoxItem_MouseLeftButtonUp);

            // With no Source set, the path resolves against the row's DataContext, so the data
            // item's own IsEnabled value enables or disables the row.
            System.Windows.Data.Binding itemenaledBinding = new System.Windows.Data.Binding("IsEnabled");
            this.SetBinding(Control.IsEnabledProperty, itemenaledBinding);
        }





        private void DoubleClick_Timer(object sender, EventArgs e)
        {
            StopDoubleClickTimer();
        }

        // Fake doubleclick
        private void MyListBoxItem_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // Example: a release at 0 ms starts the timer and a release at 200 ms finds it
            // enabled, so DoubleClick fires. A release at 400 ms comes after the 300 ms tick has
            // stopped the timer, so it starts a new wait instead.
            if (_doubleClickTimer != null && _doubleClickTimer.IsEnabled == true)
            {
                // Its a double click.  Fire button event here.

                StopDoubleClickTimer();
                if (DoubleClick != null)
                {
                    DoubleClick(this, EventArgs.Empty);
                }
            }
            else
            {
                StartDoubleClickTimer();
            }
        }



        private void StartDoubleClickTimer()
        {
            // create if null
            if (_doubleClickTimer == null)
            {
                _doubleClickTimer = new DispatcherTimer();
                _doubleClickTimer.Interval = new TimeSpan(0, 0, 0, 0, 300);
                _doubleClickTimer.Tick += new EventHandler(DoubleClick_Timer);

                _doubleClickTimer.Start();
            }
            else
            {
                // start if not enabled
                if (_doubleClickTimer.IsEnabled == false)
                {
                    _doubleClickTimer.Start();
                }
            }
        }

        private void StopDoubleClickTimer()
        {
            if (_doubleClickTimer != null && _doubleClickTimer.IsEnabled == true)
            {
                _doubleClickTimer.Stop();
            }
            // The field is cleared every time, so the next first click builds a fresh timer with
            // its own Tick handler.
            _doubleClickTimer = null;
        }




    }
}
