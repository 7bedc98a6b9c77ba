/*
 * Shows two texts, one prompting the user to start capture now and one giving instructions,
 * through two string dependency properties. Setting either property from code, markup or a binding
 * runs its static change callback, which copies the new string into the matching named child text
 * element. The control keeps no other state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.SCConfigurator.Controls
{
    public partial class CaptureScreenButton : UserControl
    {
        public CaptureScreenButton()
        {
            // Connects the named child elements; the change callbacks below write into them, so
            // they depend on this having run.
            InitializeComponent();
        }

        #region Content Properties
        public string StartCaptureNowText
        {
            get { return (string)GetValue(StartCaptureNowTextProperty); }
            set { SetValue(StartCaptureNowTextProperty, value); }
        }

        /// <summary>
        /// No default value is supplied, so the property starts as null and the callback runs only
        /// when a set value actually differs from the current one.
        /// </summary>
        public static readonly DependencyProperty StartCaptureNowTextProperty =
            DependencyProperty.Register("StartCaptureNowText", typeof(string), typeof (CaptureScreenButton),
                                        new PropertyMetadata(OnStartCaptureNowText));

        private static void OnStartCaptureNowText(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // The as-cast with the null check ignores any object that is not this control.
            CaptureScreenButton item = obj as CaptureScreenButton;
            if (item != null)
            {
                // NewValue is already a string or null here, so clearing the property blanks the
                // text.
                item.txtStartCaptureNow.Text = e.NewValue as string;
            }
        }


        public string InstructionsText
        {
            get { return (string)GetValue(InstructionsTextProperty); }
            set { SetValue(InstructionsTextProperty, value); }
        }

        public static readonly DependencyProperty InstructionsTextProperty =
            DependencyProperty.Register("InstructionsText", typeof (string), typeof (CaptureScreenButton),
                                        new PropertyMetadata(OnInstructionsTextChanged));

        private static void OnInstructionsTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            CaptureScreenButton item = obj as CaptureScreenButton;
            if (item != null)
            {
                item.txtInstructions.Text = e.NewValue as string;
            }
        }
        #endregion

    }
}
