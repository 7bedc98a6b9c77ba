/*
 * A list box item whose template holds a text box named ValueTargetTextBox. Once the template is
 * applied, a left click in that box is handled as a click on the item itself. Focusing the box
 * broadcasts a FieldEditorFocusedEventArgs with the item's data context through the default MVVM
 * Light messenger.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Wrappers;

namespace RalviVik.Printer.Configurator.Controls
{
    [TemplateVisualState(Name = "Selected", GroupName = "SelectionStates")]
    public class FieldEditor : ListBoxItem
    {
        #region Fields

        private TextBox valueTargetTextBox;

        #endregion
        #region Constructors
        public FieldEditor()
        {
            DefaultStyleKey = typeof(FieldEditor);
        }
        #endregion

        #region Methods
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // If the template has no such part, no handlers are attached and the item acts as a
            // plain list box item.
            valueTargetTextBox = GetTemplateChild("ValueTargetTextBox") as TextBox;
            if (valueTargetTextBox != null)
            {
                valueTargetTextBox.MouseLeftButtonDown += new MouseButtonEventHandler(ValueTargetTextBox_MouseLeftButtonDown);
                valueTargetTextBox.GotFocus += new RoutedEventHandler(valueTargetTextBox_GotFocus);
               
            }
        }

        private void valueTargetTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The as cast yields null for any other data context, and that null is what the
            // message then carries.
            ValueTargetVM valueTargetVM = DataContext as ValueTargetVM;
            Messenger.Default.Send(new FieldEditorFocusedEventArgs(valueTargetVM));
        }

        private void ValueTargetTextBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Forwarding runs the list item's own left-button logic, such as selection, for clicks
            // that land inside the text box.
            OnMouseLeftButtonDown(e);
        }
        #endregion
    }
}
