/*
 * A start page menu entry showing an icon, an info button picture, a clickable top text and a
 * bottom text. Each of the four is a dependency property whose static change callback pushes the
 * new value into a named child element, so bound or markup-set values reach the visuals without
 * extra code. Clicks on the top text and the info button are raised again as the control's own
 * LinkClicked and InfoButtonClicked events. The control passes itself as sender, so subscribers
 * see the menu item, not the inner element.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RalviVik.Silverlight.SCConfigurator.Controls
{
    public partial class StartPageMenuItem : UserControl
    {

        #region delegates



        /// <summary>
        /// Both delegates share the RoutedEventHandler signature; they give the two events separate
        /// types.
        /// </summary>
        public delegate void InfoButtonClickedHandler(object sender, RoutedEventArgs e);
        public delegate void LinkClickedHandler(object sender, RoutedEventArgs e);

        #endregion

        #region dependency properties
        /// <summary>
        /// Registered without a default, so each callback fires only on a real change; an unset
        /// property leaves the child element as it is.
        /// </summary>
        public static readonly DependencyProperty PictureProperty =
            DependencyProperty.Register("Picture", typeof(ImageSource), typeof(StartPageMenuItem),
                                        new PropertyMetadata(OnPictureChanged));


        public static readonly DependencyProperty InfoPictureProperty =
            DependencyProperty.Register("InfoPicture", typeof(ImageSource), typeof(StartPageMenuItem),
                                        new PropertyMetadata(OnInfoPictureChanged));

        public static readonly DependencyProperty TopTextProperty =
            DependencyProperty.Register("TopText", typeof(string), typeof(StartPageMenuItem),
                                        new PropertyMetadata(OnTopTextChanged));

        public static readonly DependencyProperty BottomTextProperty =
            DependencyProperty.Register("BottomText", typeof(string), typeof(StartPageMenuItem),
                                        new PropertyMetadata(OnBottomTextChanged));
        #endregion
       
        #region events
        public event LinkClickedHandler LinkClicked;

        public event InfoButtonClickedHandler InfoButtonClicked;
        #endregion

        #region Constructor
        public StartPageMenuItem()
        {
            InitializeComponent();
        }
        #endregion

        #region Property Callbacks
        private static void OnPictureChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            StartPageMenuItem item = obj as StartPageMenuItem;
            if (item != null)
            {
                item.imgIcon.Source = args.NewValue as ImageSource;
            }
        }

        public ImageSource Picture
        {
            get { return (ImageSource)GetValue(PictureProperty); }
            set { SetValue(PictureProperty, value); }
        }

        private static void OnInfoPictureChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            StartPageMenuItem item = obj as StartPageMenuItem;
            if (item != null)
            {
                // Forwarded to the info button's own Picture property rather than to an image
                // source directly.
                item.btnInfo.Picture = args.NewValue as ImageSource;
            }
        }

        public ImageSource InfoPicture
        {
            get { return (ImageSource)GetValue(InfoPictureProperty); }
            set { SetValue(InfoPictureProperty, value); }
        }

        private static void OnTopTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            StartPageMenuItem item = obj as StartPageMenuItem;
            if (item != null)
            {
                // The top text goes into Content, not Text, because that element is clickable and
                // raises the Click handled below.
                item.TopTextBlock.Content = args.NewValue as string;
            }
        }

        public string TopText
        {
            get { return (string)GetValue(TopTextProperty); }
            set { SetValue(TopTextProperty, value); }
        }

        private static void OnBottomTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            StartPageMenuItem item = obj as StartPageMenuItem;
            if (item != null)
            {
                item.BottomTextBlock.Text = args.NewValue as string;
            }
        }

        public string BottomText
        {
            get { return (string)GetValue(BottomTextProperty); }
            set { SetValue(BottomTextProperty, value); }
        }

        /// <summary>
        /// Protected so derived controls can raise the event; the null check prevents an exception
        /// when nobody has subscribed.
        /// </summary>
        protected void OnLinkClicked(object sender, RoutedEventArgs e)
        {
            if (LinkClicked != null) LinkClicked(sender, e);
        }
        #endregion

        #region event Handlers
        private void TopTextBlock_Click(object sender, RoutedEventArgs e)
        {
            // Replaces the inner element's sender with this control, so LinkClicked handlers
            // always receive the menu item.
            OnLinkClicked(this, e);
        }

        private void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            // Raised inline rather than through a protected method, so unlike LinkClicked a
            // derived class cannot raise it; the sender is again this control.
            if (InfoButtonClicked != null) InfoButtonClicked(this, e);
        }
        #endregion


    }
}
