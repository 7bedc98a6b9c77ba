// Stand-in for Silverlight members that WPF lacks: BitmapImage.SetSource, System.Net.Browser.WebRequestCreator,
// HyperlinkButton and the SaveFileDialog/OpenFileDialog of System.Windows.Controls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;

namespace System.Windows.Media.Imaging
{
    public static class BitmapImageSilverlightExtensions
    {
        /// <summary>Loads the image from a stream.</summary>
        public static void SetSource(this BitmapImage image, Stream streamSource)
        {
            // WPF's BitmapImage takes BeginInit only once, so a second SetSource on the same image
            // throws here, unlike Silverlight, where an image can be given a new source. OnLoad
            // reads the whole stream before EndInit returns.
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = streamSource;
            image.EndInit();
        }
    }
}

namespace System.Net.Browser
{
    /// <summary>The browser's and the client's HTTP stacks: both are the framework's own stack here.</summary>
    public static class WebRequestCreator
    {
        private class Creator : IWebRequestCreate
        {
            public WebRequest Create(Uri uri) { return WebRequest.CreateDefault(uri); }
        }

        private static readonly IWebRequestCreate creator = new Creator();

        public static IWebRequestCreate BrowserHttp { get { return creator; } }

        public static IWebRequestCreate ClientHttp { get { return creator; } }
    }
}

namespace System.Windows.Controls
{
    /// <summary>A button that opens its NavigateUri when clicked.</summary>
    public class HyperlinkButton : ButtonBase
    {
        public static readonly DependencyProperty NavigateUriProperty =
            DependencyProperty.Register("NavigateUri", typeof(Uri), typeof(HyperlinkButton), null);

        public static readonly DependencyProperty TargetNameProperty =
            DependencyProperty.Register("TargetName", typeof(string), typeof(HyperlinkButton), null);

        public Uri NavigateUri
        {
            get { return (Uri)GetValue(NavigateUriProperty); }
            set { SetValue(NavigateUriProperty, value); }
        }

        public string TargetName
        {
            get { return (string)GetValue(TargetNameProperty); }
            set { SetValue(TargetNameProperty, value); }
        }

        protected override void OnClick()
        {
            base.OnClick();
            // Every non-null NavigateUri goes to HtmlPage.PopupWindow with TargetName. Unlike
            // Silverlight's HyperlinkButton, a relative URI does not navigate an enclosing
            // navigation Frame.
            if (NavigateUri != null) System.Windows.Browser.HtmlPage.PopupWindow(NavigateUri, TargetName, null);
        }
    }

    /// <summary>The save dialog: asks for a file and opens it for writing.</summary>
    public sealed class SaveFileDialog
    {
        private readonly Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();

        public string Filter { get { return dialog.Filter; } set { dialog.Filter = value; } }

        public int FilterIndex { get { return dialog.FilterIndex; } set { dialog.FilterIndex = value; } }

        public string DefaultExt { get { return dialog.DefaultExt; } set { dialog.DefaultExt = value; } }

        public string SafeFileName { get { return dialog.SafeFileName; } }

        /// <summary>
        /// Silverlight throws unless ShowDialog runs from a user-initiated event. This stub has no
        /// such check.
        /// </summary>
        public bool? ShowDialog() { return dialog.ShowDialog(); }

        public Stream OpenFile() { return dialog.OpenFile(); }
    }

    /// <summary>The open dialog: asks for files and gives them as FileInfo.</summary>
    public sealed class OpenFileDialog
    {
        private readonly Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();

        public string Filter { get { return dialog.Filter; } set { dialog.Filter = value; } }

        public int FilterIndex { get { return dialog.FilterIndex; } set { dialog.FilterIndex = value; } }

        public bool Multiselect { get { return dialog.Multiselect; } set { dialog.Multiselect = value; } }

        public FileInfo File { get { return string.IsNullOrEmpty(dialog.FileName) ? null : new FileInfo(dialog.FileName); } }

        public IEnumerable<FileInfo> Files { get { return dialog.FileNames.Select(f => new FileInfo(f)); } }

        public bool? ShowDialog() { return dialog.ShowDialog(); }
    }
}

namespace System.Windows.Controls
{
    /// <summary>Silverlight's PasswordBox.PasswordProperty: a dependency property kept equal to the box's Password both ways.</summary>
    public static class PasswordBoxSilverlightExtensions
    {
        private static readonly DependencyProperty passwordProperty =
            DependencyProperty.RegisterAttached("Password", typeof(string), typeof(PasswordBoxSilverlightExtensions),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPasswordChanged));

        private static readonly DependencyProperty hookedProperty =
            DependencyProperty.RegisterAttached("PasswordHooked", typeof(bool), typeof(PasswordBoxSilverlightExtensions), null);

        extension(PasswordBox)
        {
            public static DependencyProperty PasswordProperty { get { return passwordProperty; } }
        }

        /// <summary>XAML's accessors of the property, as Silverlight's PasswordBox.Password binds.</summary>
        public static string GetPassword(DependencyObject d) { return (string)d.GetValue(passwordProperty); }

        public static void SetPassword(DependencyObject d, string value) { d.SetValue(passwordProperty, value); }

        private static void OnPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = d as PasswordBox;
            if (box == null) return;
            if (!(bool)box.GetValue(hookedProperty))
            {
                box.SetValue(hookedProperty, true);
                box.PasswordChanged += (s, args) => box.SetCurrentValue(passwordProperty, box.Password);
            }
            var value = (string)e.NewValue ?? string.Empty;
            if (box.Password != value) box.Password = value;
        }
    }
}
