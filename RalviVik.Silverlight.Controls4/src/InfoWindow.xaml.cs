/*
 * Builds a window around an InfoWindowContent and exposes its description area, main content area
 * and button panel as pass-through properties, so callers fill those regions without reaching into
 * the inner control. HelpCommand and HelpCommandParameter are dependency properties whose change
 * callbacks pass each new value to the inner help button through Prism's Click attached behavior.
 */
using System;
using System.Windows;

namespace RalviVik.Silverlight.Controls4
{
  public class InfoWindow : WAFChildWindow
  {
    public InfoWindow()
    {
      // Set in the constructor so every pass-through property and callback finds the inner
      // control; if Content is replaced with another type, CustomContent returns null.
      Content = new InfoWindowContent();
    }

    public InfoWindowContent CustomContent
    {
      get { return this.Content as InfoWindowContent; }
    }

    public object DescriptionArea
    {
      get { return CustomContent.descriptionArea.Content; }
      set { CustomContent.descriptionArea.Content = value; }
    }

    public object ContentPlaceHolder
    {
      get { return CustomContent.contentArea.Content; }
      set { CustomContent.contentArea.Content = value; }
    }

    public System.Windows.Controls.UIElementCollection CommandsPlaceHolder
    {
      // Returns the live Children collection, so callers add command buttons to it rather than
      // assigning a new collection.
      get { return CustomContent.buttonArea.Children; }
    }

    public static readonly DependencyProperty HelpCommandProperty =
      DependencyProperty.Register("HelpCommand", typeof (System.Windows.Input.ICommand), typeof (InfoWindow), new PropertyMetadata(null, HelpCommandChanged));

    public System.Windows.Input.ICommand HelpCommand
    {
      get
      {
        return (System.Windows.Input.ICommand) GetValue(HelpCommandProperty);
      }
      set
      {
        SetValue(HelpCommandProperty, value);
      }
    }

    private static void HelpCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var window = d as InfoWindow;

      // The value is forwarded as given, including null, which clears the command attached to the
      // help button.
      if (window != null)
        Microsoft.Practices.Prism.Commands.Click.SetCommand(window.CustomContent.helpButton, (System.Windows.Input.ICommand) e.NewValue);
    }

    public static readonly DependencyProperty HelpCommandParameterProperty = DependencyProperty.
      Register("HelpCommandParameter", typeof(Object), typeof(InfoWindow), new PropertyMetadata(null, OnHelpCommandParameterChanged));

    public Object HelpCommandParameter
    {
      get { return GetValue(HelpCommandParameterProperty); }
      set { SetValue(HelpCommandParameterProperty, value); }
    }

    private static void OnHelpCommandParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var window = d as InfoWindow;

      if (window != null)
        Microsoft.Practices.Prism.Commands.Click.SetCommandParameter(window.CustomContent.helpButton, e.NewValue);
    }
  }
}
