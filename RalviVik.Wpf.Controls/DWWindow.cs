using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace RalviVik.Wpf.Controls
{
    /// <summary>
    /// A window in the DW frame: a title bar of its own, which moves the window when IsMovable, with a
    /// minimize button shown when IsMinimizable and a close button.
    /// </summary>
    public class DWWindow : Window
    {
        public static readonly DependencyProperty IsMovableProperty =
            DependencyProperty.Register("IsMovable", typeof(bool), typeof(DWWindow), new PropertyMetadata(true));

        public static readonly DependencyProperty IsMinimizableProperty =
            DependencyProperty.Register("IsMinimizable", typeof(bool), typeof(DWWindow), new PropertyMetadata(true));

        private static readonly ControlTemplate FrameTemplate = (ControlTemplate)XamlReader.Parse(
            "<ControlTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'" +
            " xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' TargetType='Window'>" +
            "<ControlTemplate.Resources><BooleanToVisibilityConverter x:Key='Visible'/></ControlTemplate.Resources>" +
            "<Border BorderBrush='#FF1F4E79' BorderThickness='1' Background='White'>" +
            "<DockPanel>" +
            "<Grid x:Name='PART_Header' DockPanel.Dock='Top' Background='#FF1F4E79'>" +
            "<TextBlock Text='{TemplateBinding Title}' Foreground='White' Margin='8,5' VerticalAlignment='Center'/>" +
            "<StackPanel Orientation='Horizontal' HorizontalAlignment='Right'>" +
            "<Button x:Name='PART_Minimize' Content='_' Width='26' Visibility='{Binding IsMinimizable," +
            " RelativeSource={RelativeSource TemplatedParent}, Converter={StaticResource Visible}}'/>" +
            "<Button x:Name='PART_Close' Content='X' Width='26'/>" +
            "</StackPanel></Grid>" +
            "<AdornerDecorator><ContentPresenter Margin='{TemplateBinding Padding}'/></AdornerDecorator>" +
            "</DockPanel></Border></ControlTemplate>");

        public DWWindow()
        {
            WindowStyle = WindowStyle.None;
            Template = FrameTemplate;
        }

        public bool IsMovable
        {
            get { return (bool)GetValue(IsMovableProperty); }
            set { SetValue(IsMovableProperty, value); }
        }

        public bool IsMinimizable
        {
            get { return (bool)GetValue(IsMinimizableProperty); }
            set { SetValue(IsMinimizableProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            FrameworkElement header = GetTemplateChild("PART_Header") as FrameworkElement;
            if (header != null)
                header.MouseLeftButtonDown += (s, e) => { if (IsMovable && e.ButtonState == MouseButtonState.Pressed) DragMove(); };
            Button minimize = GetTemplateChild("PART_Minimize") as Button;
            if (minimize != null)
                minimize.Click += (s, e) => WindowState = WindowState.Minimized;
            Button close = GetTemplateChild("PART_Close") as Button;
            if (close != null)
                close.Click += (s, e) => Close();
        }
    }
}
