/*
 * Shows a message in a ChildWindow, styled as information, warning or error, with an optional
 * detail text. The constructors only record the text and the level. The header text, border and
 * background brushes and icon for that level are applied once, in the Loaded handler, so
 * WarningLevel has to be set after construction and before the control loads. The OK button closes
 * the hosting window directly and raises no event, so the caller gets no result back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Dialogs
{
    public partial class InfoDialog : UserControl
    {
        ChildWindow window;
        WarningLevel warningLevel;

        // WPF gives named resources no fields: the brushes are read from the resources by their keys.
        private System.Windows.Media.Brush infoBorderBrush { get { return (System.Windows.Media.Brush)Resources["infoBorderBrush"]; } }
        private System.Windows.Media.Brush infoBackgroundBrush { get { return (System.Windows.Media.Brush)Resources["infoBackgroundBrush"]; } }
        private System.Windows.Media.Brush warningBorderBrush { get { return (System.Windows.Media.Brush)Resources["warningBorderBrush"]; } }
        private System.Windows.Media.Brush warningBackgroundBrush { get { return (System.Windows.Media.Brush)Resources["warningBackgroundBrush"]; } }
        private System.Windows.Media.Brush errorBorderBrush { get { return (System.Windows.Media.Brush)Resources["errorBorderBrush"]; } }
        private System.Windows.Media.Brush errorBackgroundBrush { get { return (System.Windows.Media.Brush)Resources["errorBackgroundBrush"]; } }

        public InfoDialog(string Msg, ChildWindow wnd)
        {
            InitializeComponent();
            window = wnd;
            txtMessage.Text = Msg;
            // Information is the default level; a caller changes it through the property before
            // the control is loaded.
            WarningLevel = WarningLevel.Information;
        }

        public InfoDialog(String Msg, string errorMessage, ChildWindow wnd) : this(Msg, wnd)
        {
            // The detail box stays hidden for null or empty text, so such a value gives the same
            // dialog as the two-argument constructor.
            if (!String.IsNullOrEmpty(errorMessage))
            {
                ErrorTextBox.Visibility = Visibility.Visible;
                ErrorTextBox.Text = errorMessage;
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Closes the window passed to the constructor; nothing is reported to the code that
            // opened it.
            window.Close();
        }

        /// <summary>
        /// The setter only stores the level and does not restyle the dialog, so a change made after
        /// Loaded has fired keeps the earlier header text, colours and icon.
        /// </summary>
        public WarningLevel WarningLevel
        {
            get { return warningLevel; }
            set 
            {
                if (warningLevel != value)
                {
                    warningLevel = value;
                }
            }
        }

        /// <summary>
        /// Chooses the header text, brushes and icon for the stored level. A level that no case
        /// matches leaves whatever the XAML set. The brush properties read the control's resources
        /// only at this point, so each brush key must exist in those resources by the time the
        /// control loads.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            switch (warningLevel)
            {
                case WarningLevel.Information:
                    {
                        warningLevelText.Text = "Information";
                        dialogBorder.BorderBrush = infoBorderBrush;
                        warningLevelBorder.BorderBrush = infoBorderBrush;
                        warningLevelBorder.Background = infoBackgroundBrush;
                        // The component URI loads the icon from the Icons folder of the Controls
                        // assembly, not from the application that hosts the dialog.
                        iconImage.Source = new BitmapImage(new Uri("/RalviVik.Silverlight.SCConfigurator.Controls;component/Icons/info_24.png", UriKind.Relative));
                        break;
                    }

                case WarningLevel.Warning:
                    {
                        warningLevelText.Text = "Warning";
                        dialogBorder.BorderBrush = warningBorderBrush;
                        warningLevelBorder.BorderBrush = warningBorderBrush;
                        warningLevelBorder.Background = warningBackgroundBrush;
                        iconImage.Source = new BitmapImage(new Uri("/RalviVik.Silverlight.SCConfigurator.Controls;component/Icons/warning_24.png", UriKind.Relative));
                        break;
                    }

                case WarningLevel.Error:
                    {
                        warningLevelText.Text = "Error";
                        dialogBorder.BorderBrush = errorBorderBrush;
                        warningLevelBorder.BorderBrush = errorBorderBrush;
                        warningLevelBorder.Background = errorBackgroundBrush;
                        iconImage.Source = new BitmapImage(new Uri("/RalviVik.Silverlight.SCConfigurator.Controls;component/Icons/error_24.png", UriKind.Relative));
                        break;
                    }
            }
        }
    }
}
