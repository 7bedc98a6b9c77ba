/*
 * Holds a list of HotKey entries for one element and, on every Loaded of that element, hooks a
 * KeyDown handler either onto the element or, when AttachToRoot is true on it, onto the topmost
 * FrameworkElement above it in the visual tree. The same load step copies the element's
 * DataContext to every entry. On a key press the handler selects each entry whose Modifiers and
 * Key match the press and whose Command can execute with its parameter, then queues those commands
 * on the dispatcher.
 */
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Media;

namespace RalviVik.Silverlight.Controls4.Behaviors
{
    public class HotKeyBehaviours : ObservableCollection<HotKey>
    {
        FrameworkElement _element;
        FrameworkElement _handlerRoot;

        public HotKeyBehaviours(FrameworkElement element)
        {
            _element = element;
            _element.Loaded += new RoutedEventHandler(element_Loaded);
        }

        public static readonly DependencyProperty AttachToRootProperty =
            DependencyProperty.RegisterAttached("AttachToRoot", typeof(bool), typeof(HotKeyBehaviours),
            new PropertyMetadata(OnAttachToRootChanged));

        public static void SetAttachToRoot(DependencyObject o, bool value)
        {
            o.SetValue(AttachToRootProperty, value);
        }

        public static bool GetAttachToRoot(DependencyObject o)
        {
            var result = o.GetValue(AttachToRootProperty);

            return result != null ? (bool)result : false;
        }

        private static void OnAttachToRootChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            //simply ignore, the property is looked up in an element_loaded event
        }

        /// <summary>
        /// This runs on every Loaded; the key handler from an earlier load is removed before it is
        /// added again.
        /// </summary>
        void element_Loaded(object sender, RoutedEventArgs e)
        {
            var sourceElement = sender as FrameworkElement;

            var rootElement = sourceElement;

            // The walk stops as soon as a parent is null or not a FrameworkElement, so the last
            // FrameworkElement reached becomes the handler root.
            if (GetAttachToRoot(sourceElement))
            {
                var current = VisualTreeHelper.GetParent(rootElement) as FrameworkElement;
                while (current != null)
                {
                    rootElement = current;
                    current = VisualTreeHelper.GetParent(rootElement) as FrameworkElement;
                }
            }
            
            // A fresh KeyEventHandler for the same method and instance compares equal to the one
            // added earlier, which is why RemoveHandler finds and drops the old registration.
            if (_handlerRoot != null)
                _handlerRoot.RemoveHandler(FrameworkElement.KeyDownEvent, new KeyEventHandler(_OnKeyDown));
            _handlerRoot = rootElement;

            rootElement
                .AddHandler(FrameworkElement.KeyDownEvent, 
                new KeyEventHandler(_OnKeyDown),
                true // our risk: case some textbox eat up everything and the event doesnt hit us
                );

            //set the datacontext of all hotkeys to the same
            foreach (var hk in this)
            {
                hk.DataContext = sourceElement.DataContext;
            }
        }

        void _OnKeyDown(object sender, KeyEventArgs e)
        {
            // A collapsed owner element turns off all its hotkeys, even when the handler sits on
            // the root element.
            if (_element.Visibility == Visibility.Collapsed)
            {
                return;
            }

            var items = this.Where(cmd => cmd.Modifiers == Keyboard.Modifiers
                     && cmd.Key == e.Key
                     && cmd.Command != null && cmd.Command.CanExecute(cmd.CommandParameter));
            
            foreach (var item in items)
            {
                var hotKey = item;
                // The command runs later on the dispatcher, outside the key event, while
                // CanExecute was checked at key time; hotKey gives each queued lambda its own
                // entry.
                Deployment.Current.Dispatcher.BeginInvoke(() => hotKey.Command.Execute(hotKey.CommandParameter));
            }
        }
    }
}
