// Stand-in for Telerik.Windows.Controls.RadNumericUpDown: a text box holding a nullable number, with
// up and down buttons that step it by one.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Telerik.Windows.Controls
{
    public class RadNumericUpDown : ContentControl
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double?), typeof(RadNumericUpDown),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        private readonly TextBox text = new TextBox();

        public RadNumericUpDown()
        {
            Focusable = false;
            RepeatButton up = new RepeatButton { Content = "\u25B2", FontSize = 7, Focusable = false };
            RepeatButton down = new RepeatButton { Content = "\u25BC", FontSize = 7, Focusable = false };
            // Steps are never clamped here, since this stub has no Minimum or Maximum, unlike
            // Telerik's control, which keeps Value within them.
            up.Click += (s, e) => Value = (Value ?? 0) + 1;
            down.Click += (s, e) => Value = (Value ?? 0) - 1;
            text.LostFocus += (s, e) => ReadText();
            UniformGrid buttons = new UniformGrid { Columns = 1 };
            buttons.Children.Add(up);
            buttons.Children.Add(down);
            DockPanel.SetDock(buttons, Dock.Right);
            DockPanel panel = new DockPanel();
            panel.Children.Add(buttons);
            panel.Children.Add(text);
            Content = panel;
        }

        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private void ReadText()
        {
            double parsed;
            if (string.IsNullOrWhiteSpace(text.Text))
                Value = null;
            else if (double.TryParse(text.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out parsed))
                Value = parsed;
            else
                ShowValue();
        }

        private void ShowValue()
        {
            text.Text = Value.HasValue ? Value.Value.ToString(CultureInfo.CurrentCulture) : string.Empty;
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadNumericUpDown)d).ShowValue();
        }
    }
}
