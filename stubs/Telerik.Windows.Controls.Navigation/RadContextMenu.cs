// Stand-in for Telerik.Windows.Controls.RadContextMenu and PlacementMode: a WPF ContextMenu attached to an
// element through RadContextMenu.ContextMenu. With EventName set it opens when the element raises the
// event of that name; without, it becomes the element's ordinary context menu.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Primitives = System.Windows.Controls.Primitives;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Only Bottom exists here, whereas Telerik's PlacementMode has further placements.
    /// </summary>
    public enum PlacementMode
    {
        Bottom
    }

    public class RadContextMenu : ContextMenu
    {
        public static readonly DependencyProperty ContextMenuProperty =
            DependencyProperty.RegisterAttached("ContextMenu", typeof(RadContextMenu), typeof(RadContextMenu),
                new PropertyMetadata(OnContextMenuChanged));

        public string EventName { get; set; }

        private PlacementMode placement;

        public new PlacementMode Placement
        {
            get { return placement; }
            set
            {
                placement = value;
                base.Placement = (Primitives.PlacementMode)Enum.Parse(typeof(Primitives.PlacementMode), value.ToString());
            }
        }

        private UIElement openedBy;

        private static void OnContextMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadContextMenu menu = e.NewValue as RadContextMenu;
            UIElement element = d as UIElement;
            if (menu == null || element == null)
                return;
            if (string.IsNullOrEmpty(menu.EventName))
            {
                FrameworkElement fe = element as FrameworkElement;
                if (fe != null)
                    fe.ContextMenu = menu;
                return;
            }
            EventInfo info = d.GetType().GetEvent(menu.EventName);
            if (info == null)
                return;
            menu.openedBy = element;
            MethodInfo open = typeof(RadContextMenu).GetMethod("OnOpeningEvent", BindingFlags.Instance | BindingFlags.NonPublic);
            info.AddEventHandler(d, Delegate.CreateDelegate(info.EventHandlerType, menu, open));
        }

        private void OnOpeningEvent(object sender, EventArgs e)
        {
            PlacementTarget = openedBy;
            IsOpen = true;
        }
    }
}
