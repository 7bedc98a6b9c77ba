/*
 * Child window whose Content is built as a CreationWindowContent, with the content area, button
 * area and help button reached through the window's own properties. The constructor takes a
 * background brush from the application resources when one with the fixed key exists and is a
 * SolidColorBrush. HelpCommand and HelpCommandParameter are passed on by their change callbacks to
 * the Click attached properties of the help button, so the button runs the command. FindName also
 * searches inside the content.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.Controls4
{
    public class CreationWindow : WAFChildWindow
    {
        const string BackgroundResource = "BrushBlue_90_Light";

        #region c'tor

        public CreationWindow()
        {
            Content = new CreationWindowContent();

            // Without a matching resource, or when it is another brush type, Background is left
            // untouched.
            if (Application.Current.Resources.Contains(BackgroundResource))
            {
                var bg = Application.Current.Resources[BackgroundResource] as SolidColorBrush;
                if (bg != null)
                {
                    Background = bg;
                }
            }
        }

        #endregion

        #region FindName
        /// <summary>
        /// new hides the base FindName only for calls made through a CreationWindow reference; the
        /// window's own names are tried first and the content is searched when that returns null.
        /// </summary>
        public new object FindName(string name)
        {
            // during callback CreationWindow may not be fully loaded => findname paniced
            return base.FindName(name) ?? this.CustomContent.FindName(name);
        }
        #endregion

        #region CustomContent

        /// <summary>
        /// Returns null once Content is replaced by anything else, and the placeholder properties
        /// and help command callbacks then throw on that null.
        /// </summary>
        public CreationWindowContent CustomContent
        {
            get { return Content as CreationWindowContent; }
        }

        #endregion

        #region ContentPlaceHolder

        public object ContentPlaceHolder
        {
            get
            {
                return CustomContent.contentArea.Content;
            }
            set
            {
                CustomContent.contentArea.Content = value;
            }
        }

        #endregion

        #region CommandsPlaceHolder

        /// <summary>
        /// The live Children collection of the button area, so elements added here appear directly
        /// as buttons in the window.
        /// </summary>
        public UIElementCollection CommandsPlaceHolder
        {
            get
            {
                return CustomContent.buttonArea.Children;
            }
        }
        #endregion
        
        #region Custom commands

        /// <summary>
        /// Command-Dependency property. If this property is set the behavior "overrides" the Command property of a new CreationWindow
        /// </summary>
        public static readonly DependencyProperty HelpCommandProperty =
            DependencyProperty.Register("HelpCommand", typeof(ICommand), typeof(CreationWindow), 
            new PropertyMetadata(null, HelpCommandChanged));

        /// <summary>
        /// Gets / sets the command which is executed by the help button of the CreationWindow
        /// </summary>
        public ICommand HelpCommand
        {            
            get { return (ICommand)GetValue(HelpCommandProperty); }
            set { SetValue(HelpCommandProperty, value); }
        }

        private static void HelpCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var cmd = e.NewValue as ICommand;
            var wnd = d as CreationWindow;

            if (wnd != null)
            {
                Click.SetCommand(wnd.CustomContent.helpButton, cmd);
            }
        }

        public static readonly DependencyProperty HelpCommandParameterProperty =
            DependencyProperty.Register("HelpCommandParameter", typeof(object), typeof(CreationWindow),
            new PropertyMetadata(null, OnHelpCommandParameterChanged));

        public object HelpCommandParameter
        {
            get { return GetValue(HelpCommandParameterProperty); }
            set { SetValue(HelpCommandParameterProperty, value); }
        }

        private static void OnHelpCommandParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var elem = d as CreationWindow;

            if (elem != null)
            {
                Click.SetCommandParameter(elem.CustomContent.helpButton, e.NewValue);
            }
        }

        #endregion
    }
}
