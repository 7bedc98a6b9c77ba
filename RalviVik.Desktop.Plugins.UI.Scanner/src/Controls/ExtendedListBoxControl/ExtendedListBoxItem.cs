using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ExtendedListBoxControl
{
    /// <summary>
    /// List item that defers selection changes to mouse up, so a press on an already selected item
    /// keeps a multi-selection intact for the menu.
    /// </summary>
    internal class ExtendedListBoxItem : ListBoxItem
    {
        private bool selected;

        /// <summary>
        /// Gets or sets the parent list box.
        /// </summary>
        public ExtendedListBox ParentListBox { get; set; }


        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // Code for showing the ContextMenue and keeping the MultiSelection:
            // -if the item is not selected, we want to only preview the selection, but should not select it yet
            // -if it is already selected, we don't want to unselect it yet, so do nothing.
            // -the actual unselection/selection is done in the OnMouseLeftButtonUp-event which is raised
            // automatically after the mouseDown one's occured

            selected = false;

            if (!IsSelected)
            {
                try
                {
                    base.OnMouseLeftButtonDown(e);
                    // Records that this press already selected the item, so mouse up must not
                    // apply it again.
                    selected = true;
                }
                catch (InvalidOperationException)
                {
                }
            }
        }


        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // see commentaries of OnMouseLeftButtonDown

            if (!selected)
            {
                try
                {
                    // Runs the base mouse-down selection logic on release when the press did not
                    // select.
                    base.OnMouseLeftButtonDown(e);
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

    }
}
