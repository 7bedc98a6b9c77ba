/*
 * An attached property, HotKeyBehaviours, lets any element hold a HotKeyBehaviours object, and the
 * getter creates one on first read. HotKey is an element that stores a key, modifier keys, a
 * command and a command parameter as dependency properties, so these can be set or bound from
 * XAML.
 */
using System.Windows;
using System.Windows.Input;

namespace RalviVik.Silverlight.Controls4.Behaviors
{
    #region HotKey service

    public static class HotKeysService
    {
        public static readonly DependencyProperty HotKeyBehavioursProperty =
            DependencyProperty.RegisterAttached
                ("HotKeyBehaviours",
                 typeof (HotKeyBehaviours), typeof (HotKeysService),
                 new PropertyMetadata(OnHotKeyBehavioursChanged));

        public static void SetHotKeyBehaviours(DependencyObject o, HotKeyBehaviours value)
        {
            o.SetValue(HotKeyBehavioursProperty, value);
        }

        /// <summary>
        /// Creates and stores an instance the first time it is read, so callers never get null and
        /// later reads on the same object return that instance. A non-FrameworkElement owner is
        /// passed on as null.
        /// </summary>
        public static HotKeyBehaviours GetHotKeyBehaviours(DependencyObject o)
        {
            var behaviours = (HotKeyBehaviours) o.GetValue(HotKeyBehavioursProperty);
            if (behaviours == null)
            {
                behaviours = new HotKeyBehaviours(o as FrameworkElement);
                SetHotKeyBehaviours(o, behaviours);
            }
            return behaviours;
        }

        private static void OnHotKeyBehavioursChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as UIElement;
        }
    }

    #endregion

    #region Hotkeys
    public class HotKey : FrameworkElement
    {
        public static readonly DependencyProperty KeyProperty =
             DependencyProperty.Register("Key", typeof (Key), typeof (HotKey), new PropertyMetadata(Key.None));

        public Key Key
        {
            get { return (Key) GetValue(KeyProperty); }
            set { SetValue(KeyProperty, value); }
        }

        public static readonly DependencyProperty ModifiersProperty =
            DependencyProperty.Register("Modifiers",
                                        typeof (ModifierKeys), typeof (HotKey), new PropertyMetadata(ModifierKeys.None));

        public ModifierKeys Modifiers
        {
            get { return (ModifierKeys) GetValue(ModifiersProperty); }
            set { SetValue(ModifiersProperty, value); }
        }

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register
                ("Command", typeof (ICommand), typeof (HotKey), new PropertyMetadata(null));

        public ICommand Command
        {
            get { return (ICommand) GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register
                ("CommandParameter", typeof (object), typeof (HotKey), new PropertyMetadata(null));

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }
    }
    #endregion
}
