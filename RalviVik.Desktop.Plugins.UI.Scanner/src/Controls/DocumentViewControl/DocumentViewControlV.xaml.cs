/*
 * Hosts the page list box and adds two behaviours to it: selecting an item scrolls it into view,
 * and mouse enter and leave events on the list's vertical scroll bar are raised again as this
 * control's own events. The sizing constructor stores the window height and visible item count in
 * dependency properties and attaches the selection handler. It also defers the scroll bar search
 * to Loaded, because template parts such as scroll bars are in the visual tree only once the
 * control is loaded. The parameterless constructor only builds the XAML, so a control created that
 * way gets neither behaviour.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.PageItemControl;
using System.Windows.Input;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentViewControl
{
    public partial class DocumentViewControlV : UserControl
    {
        private DocumentViewControlVM documentViewControlVM;

        /// <summary>
        /// Same shape as MouseEventHandler, so subscribers receive the original mouse arguments
        /// unchanged.
        /// </summary>
        public delegate void MouseEnterLeaveDelegate(object sender, MouseEventArgs args);

		/// <summary>
		/// Raised with this control as sender, not the scroll bar, so subscribers need no knowledge
		/// of the template.
		/// </summary>
		public event MouseEnterLeaveDelegate OnScrollBarEntered;
        public event MouseEnterLeaveDelegate OnScrollBarLeft;

		/// <summary>
		/// Chaining to this() runs InitializeComponent first, so DocumentViewListBox exists before
		/// its SelectionChanged handler is attached.
		/// </summary>
		public DocumentViewControlV(double windowHeight, double visibleItemCount)
			: this()
        {
            this.VisibleItemCount = visibleItemCount;
            this.WindowHeight = windowHeight;
            DocumentViewListBox.SelectionChanged += new SelectionChangedEventHandler(DocumentViewListBox_SelectionChanged);
            this.Loaded += new RoutedEventHandler(DocumentViewControlV_Loaded);
        }

        private void DocumentViewControlV_Loaded(object sender, RoutedEventArgs e)
        {
            AttachScrollBarEventHandlers();
        }

        /// <summary>
        /// Only the first vertical scroll bar found is hooked; horizontal bars are collected but
        /// ignored.
        /// </summary>
        private void AttachScrollBarEventHandlers()
        {
            System.Windows.Controls.Primitives.ScrollBar verticalScrollbar = null;
            List<DependencyObject> scrollbars = new List<DependencyObject>();
            // The result list is in depth-first order with parents before their descendants, so
            // the outermost vertical bar is matched first.
            GetChildsOfType(this, scrollbars, typeof(System.Windows.Controls.Primitives.ScrollBar));

            foreach (System.Windows.Controls.Primitives.ScrollBar bar in scrollbars)
            {
                if (bar.Orientation == Orientation.Vertical)
                {
                    verticalScrollbar = bar;
                    break;
                }
            }

            // When the template contains no vertical scroll bar, nothing is hooked and neither
            // event is ever raised.
            if (verticalScrollbar != null)
            {
                verticalScrollbar.MouseEnter += new MouseEventHandler(verticalScrollBar_MouseEnter);
                verticalScrollbar.MouseLeave += new MouseEventHandler(verticalScrollBar_MouseLeave);
            }
        }

        void verticalScrollBar_MouseEnter(object sender, MouseEventArgs e)
        {
            if (OnScrollBarEntered != null)
            {
                OnScrollBarEntered(this, e);
            }
        }

        void verticalScrollBar_MouseLeave(object sender, MouseEventArgs e)
        {
            if (OnScrollBarLeft != null)
            {
                OnScrollBarLeft(this, e);
            }
        }


        /// <summary>
        /// SelectedIndex is -1 when the selection is cleared, and nothing is scrolled in that case.
        /// </summary>
        void DocumentViewListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DocumentViewListBox.SelectedIndex >= 0)
            {
                PageItemControlVM item = DocumentViewListBox.Items[DocumentViewListBox.SelectedIndex] as PageItemControlVM;
                // Keeps the selected page visible, including when the selection is changed from
                // code rather than by a click.
                DocumentViewListBox.ScrollIntoView(item);
            }
        }

        public DocumentViewControlV()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Recursive depth-first walk that appends every descendant whose type is the given type or
        /// derives from it, then keeps searching inside matches too.
        /// </summary>
        private static void GetChildsOfType(DependencyObject dobj, List<DependencyObject> childList, Type type)
        {
            int count = System.Windows.Media.VisualTreeHelper.GetChildrenCount(dobj);
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    DependencyObject child = System.Windows.Media.VisualTreeHelper.GetChild(dobj, i);
                    if (child.GetType().IsSubclassOf(type) || child.GetType().Equals(type))
                    {
                        childList.Add(child);
                    }
                    GetChildsOfType(child, childList, type);
                }
            }
        }

        /// <summary>
        /// No default value is given, so WPF uses 0.0 for this double property until a value is
        /// set.
        /// </summary>
        public static DependencyProperty VisibleItemCountProperty =
            DependencyProperty.Register("VisibleItemCount", typeof(double), typeof(DocumentViewControlV),
            new PropertyMetadata(OnVisibleItemCountPropertyChanged));

		public double VisibleItemCount
		{
			get
			{
				return (double)GetValue(VisibleItemCountProperty);
			}
			set
			{
				SetValue(VisibleItemCountProperty, value);
			}
		}

		private static void OnVisibleItemCountPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DocumentViewControlV control = (DocumentViewControlV)d;
            double item = (double)e.NewValue;
        }

        public static DependencyProperty WindowHeightProperty =
            DependencyProperty.Register("WindowHeight", typeof(double), typeof(DocumentViewControlV),
            new PropertyMetadata(OnWindowHeightPropertyChanged));

        public double WindowHeight
        {
            get
            {
                return (double)GetValue(WindowHeightProperty);
            }
            set
            {
                SetValue(WindowHeightProperty, value);
            }
        }

        private static void OnWindowHeightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DocumentViewControlV control = (DocumentViewControlV)d;
            double item = (double)e.NewValue;
        }
    }
}
