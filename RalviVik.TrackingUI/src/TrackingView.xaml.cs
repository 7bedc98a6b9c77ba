/*
 * Code-behind for a window that turns its View, Upload and Remove click handlers into one Action
 * event, each raise carrying the action type and whatever the lbPages list has selected at that
 * moment.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;


namespace RalviVik.TrackingUI
{
    #region TrackingView
    /// <summary>
    /// TrackingView
    /// </summary>
    public partial class TrackingView : Window
    {
        public TrackingView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribers decide what each action does; this window only reports which one was chosen.
        /// </summary>
        public event EventHandler<TrackingViewEventArgs> Action;

        private void ViewClick(object sender, RoutedEventArgs e)
        {
            RaiseAction(TrackingViewActionType.View);
        }

        private void UploadClick(object sender, RoutedEventArgs e)
        {
            RaiseAction(TrackingViewActionType.Upload);
        }

        private void RemoveClick(object sender, RoutedEventArgs e)
        {
            RaiseAction(TrackingViewActionType.Remove);
        }

        /// <summary>
        /// With no subscribers the click is silently dropped; the selected item is passed as is, so
        /// it is null when nothing is selected.
        /// </summary>
        private void RaiseAction(TrackingViewActionType actionType)
        {
            if (null != Action)
            {
                Action(this, new TrackingViewEventArgs(actionType, this.lbPages.SelectedItem));
            }
        }
    }
    #endregion TrackingView
}
