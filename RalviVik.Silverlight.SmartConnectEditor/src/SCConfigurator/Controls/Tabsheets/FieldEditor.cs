#region NAMESPACES.

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.Events;

#endregion // End NAMESPACES.


namespace RalviVik.Silverlight.SCConfigurator.Controls.Tabsheets
{
    /// <summary>
    /// Represents the Custom Editor Defined for both InConnection and OutConnection Controls
    /// </summary>
    [TemplatePart(Name = "GridConnection", Type = typeof(Grid))]
    [TemplateVisualState(Name = "Selected", GroupName = "SelectionStates")]
    public class FieldEditor : ListBoxItem
    {
        #region PRIVATE FIELDS

        //Connection Editor Template
        private Grid grdConnection;
        private TextBox valueTargetTextBox;

        #endregion // End PRIVATE FIELDS

        #region PUBLIC CONSTRUCTOR

        public FieldEditor()
        {
            // Set Default Style Key
            DefaultStyleKey = typeof(FieldEditor);
        }

        #endregion // End PUBLIC CONSTRUCTOR

        #region PUBLIC METHODS

        /// <summary>
        /// Apply the Template pars in the Style defined as XAML Resource
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Call method that populates the Items in the Template
            PopulateParts();
        }

        #endregion // End PUBLIC METHODS

        #region PRIVATE METHODS

        /// <summary>
        /// Responisble to get the Template Grid & TextBox Parts
        /// </summary>
        private void PopulateParts()
        {
            grdConnection = GetTemplateChild("GridConnection") as Grid;
            // Check whether all the parts are populated
            if (null == this.grdConnection)
            {
                // The grid is required because hover states hang on it; a template without
                // "GridConnection" fails here rather than later.
                throw new Exception("Template parts are missing !");
            }
            else
            {
                // Hover is tracked on the template grid rather than the item, so the states follow
                // the pointer over the connection area only.
                this.grdConnection.MouseEnter += new MouseEventHandler(this.FieldEditor_MouseEnter);
                this.grdConnection.MouseLeave += new MouseEventHandler(this.FieldEditor_MouseLeave);
            }

            // The text box is optional: without it the editor still works, it just never reports
            // focus.
            this.valueTargetTextBox = GetTemplateChild("txtConnectionText") as TextBox;
            if (null != this.valueTargetTextBox)
            {
                this.valueTargetTextBox.GotFocus += new System.Windows.RoutedEventHandler(valueTargetTextBox_GotFocus);
            }
        }

        private void valueTargetTextBox_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // DataContext may not be a SourceWrapper, in which case the published event carries
            // null.
            SourceWrapper source = this.DataContext as SourceWrapper;
            // Lets other views learn which source is being edited as soon as its text gets focus.
            EventService.Aggregator.GetEvent<FieldEditorFocusedEvent>().Publish(new FieldEditorFocusedEventArgs(source));
        }

        /// <summary>
        /// Changes the state of the Template based on Visual States and Visual State Groups
        /// </summary>
        /// <param name="state"></param>
        public void GoToState(string state)
        {
            // Transitions are animated; an unknown state name makes the call return false and
            // leaves the look as it is.
            System.Windows.VisualStateManager.GoToState(this, state, true);
        }

        #endregion // End PRIVATE METHODS

        #region EVENT HANDLERS

        /// <summary>
        /// Leaving the editor must not drop the selected look, so a selected item returns to
        /// "Selected" and only an unselected one goes back to "Normal".
        /// </summary>
        private void FieldEditor_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.IsSelected)
            {
                this.GoToState("Selected");
                return;
            }
            this.GoToState("Normal");
        }

        private void FieldEditor_MouseEnter(object sender, MouseEventArgs e)
        {
            this.GoToState("MouseOver");
        }
        #endregion // End EVENT HANDLERS

    }
}
