/*
 * Three attached properties each register a changed callback that hooks static event handlers onto
 * the element they are set on. IsBoundOnChange hooks TextChanged or PasswordChanged and pushes the
 * binding to its source through UpdateBinding. NumericFilter hooks KeyDown, and the handler marks
 * every key that is neither a control key nor accepted by _IsDigit as handled. SelectOnFocus hooks
 * GotFocus and calls SelectAll. The only state shared between boxes is the static FilterType,
 * which the callback and the key handler both write, so the key handler reloads it from the sender
 * before each check.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;

namespace RalviVik.Silverlight.Controls4.Behaviors
{
    /// <summary>
    /// Attached properties for TextBox and PasswordBox: push the binding on each change, limit keys
    /// to digits, and select all text on focus.
    /// </summary>
    public class TextBoxAddins
    {
        /// <summary>
        /// Defaults to false, and IsBoundOnChangeChanged runs whenever the value changes on an
        /// element.
        /// </summary>
        public static DependencyProperty IsBoundOnChangeProperty = DependencyProperty.RegisterAttached("IsBoundOnChange",
                                                                                                        typeof (bool),
                                                                                                        typeof (
                                                                                                            TextBoxAddins
                                                                                                            ),
                                                                                                        new
                                                                                                            PropertyMetadata
                                                                                                            (
                                                                                                            false,
                                                                                                            IsBoundOnChangeChanged));

        /// <summary>
        /// XAML needs this Get/Set pair to set the property. Neither method checks the element
        /// type, so the property can be stored on any DependencyObject, but only a TextBox or
        /// PasswordBox reacts to it.
        /// </summary>
        public static bool GetIsBoundOnChange(DependencyObject src)
        {
            return (bool) src.GetValue(IsBoundOnChangeProperty);
        }

        public static void SetIsBoundOnChange(DependencyObject src, bool value)
        {
            src.SetValue(IsBoundOnChangeProperty, value);
        }

        /// <summary>
        /// Turning the property off removes the handler; turning it on twice adds the handler
        /// twice.
        /// </summary>
        public static void IsBoundOnChangeChanged(DependencyObject src, DependencyPropertyChangedEventArgs args)
        {
            // The cast cannot fail because the property is registered as bool.
            bool b = (bool) args.NewValue;
            if (src == null)
                return;
            // An element that is neither a TextBox nor a PasswordBox matches no branch below, so
            // nothing is attached or removed.
            if (!b)
            {
                if (src is TextBox)
                {
                    TextBox txtBox = src as TextBox;
                    // Removing a handler that was never attached leaves the event unchanged.
                    txtBox.TextChanged -= _TextBoxTextChanged;
                }
                else if (src is PasswordBox)
                {
                    PasswordBox pwBox = src as PasswordBox;
                    pwBox.PasswordChanged -= PasswordChanged;
                }
            }
            else
            {
                if (src is TextBox)
                {
                    TextBox txtBox = src as TextBox;
                    txtBox.TextChanged += _TextBoxTextChanged;
                }
                else if (src is PasswordBox)
                {
                    PasswordBox pwBox = src as PasswordBox;
                    pwBox.PasswordChanged += PasswordChanged;
                }
            }
        }

        /// <summary>
        /// PasswordBox has no UpdateSourceTrigger, so the binding is pushed on every change.
        /// </summary>
        private static void PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Only a PasswordBox sender reaches UpdateBinding; any other sender is ignored.
            if (sender is PasswordBox)
                UpdateBinding(sender as PasswordBox, PasswordBox.PasswordProperty);
        }

        private static void _TextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            // Only changes typed while the box has focus go to the source, so updates made by code
            // through the binding are not pushed back.
            if (!(sender is TextBox) || Keyboard.FocusedElement != sender)
                return;
            // Example: typing "5" into the focused box raises TextChanged, and the source receives
            // "5" at once instead of when focus leaves the box.
            UpdateBinding((TextBox) sender, TextBox.TextProperty);
        }

        /// <summary>
        /// Shared by both change handlers. If the property has no binding, the expression is null
        /// and nothing happens.
        /// </summary>
        private static void UpdateBinding(FrameworkElement elem, DependencyProperty dp)
        {
            BindingExpression bindingExpression = elem.GetBindingExpression(dp);
            if (bindingExpression != null)
                bindingExpression.UpdateSource();
        }

        /// <summary>
        /// Defaults to None, and NumericFilterChanged runs on each change.
        /// </summary>
        public static DependencyProperty NumericFilterProperty = DependencyProperty.RegisterAttached("NumericFilter",
                                                                                                      typeof (
                                                                                                          DigitFilterType
                                                                                                          ),
                                                                                                      typeof (TextBoxAddins
                                                                                                          ),
                                                                                                      new
                                                                                                          PropertyMetadata
                                                                                                          (
                                                                                                          DigitFilterType
                                                                                                              .None,
                                                                                                          NumericFilterChanged));

        /// <summary>
        /// The filter of the TextBox whose key is being checked; each key press reads it from that
        /// box's NumericFilter.
        /// </summary>
        private static DigitFilterType FilterType { get; set; }

        /// <summary>
        /// Navigation and editing keys always get through the filter so the box stays usable.
        /// </summary>
        private static readonly List<Key> _controlKeys = new List<Key>
                                                             {Key.Back, Key.CapsLock, Key.LeftCtrl, Key.RightCtrl, Key.Down, Key.End,
                                                              Key.Enter, Key.Escape, Key.Home, Key.Insert, Key.Left,
                                                              Key.PageDown, Key.PageUp, Key.Right, Key.LeftShift, Key.RightShift, Key.Tab,
                                                              Key.Up
                                                             };

        /// <summary>
        /// Tests the Key value and also the raw platform key code, because punctuation keys have no
        /// Key value of their own.
        /// </summary>
        private static bool _IsDigit(Key key, int code)
        {
            // Shift is read from the keyboard state at the moment the key is checked, not from the
            // event.
            bool isShiftPressed = (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
            bool isDigit = false;
            // For None, and for any value without a case, no branch matches and the result is
            // false.
            switch (FilterType)
            {
                case DigitFilterType.DigitsOnly:
                    // In DigitsOnly mode the numeric pad digits pass even while Shift is held, but
                    // the top-row digits pass only without Shift.
                    if (key >= Key.NumPad0 && key <= Key.NumPad9)
                        isDigit = true;
                    else if (!isShiftPressed && key >= Key.D0 && key <= Key.D9)
                        isDigit = true;
                    break;
                case DigitFilterType.Numeric:
                    // Example: in Numeric mode D5 without Shift passes; with Shift it is rejected
                    // unless the raw code is 187.
                    if (key >= Key.NumPad0 && key <= Key.NumPad9)
                        isDigit = true;
                    else if (!isShiftPressed)
                    {
                        // The operator keys from the numeric pad count as part of a number, as do
                        // the raw key codes in the range 188 to 190.
                        if ((key >= Key.D0 && key <= Key.D9) || key == Key.Divide || key == Key.Add ||
                            key == Key.Subtract || (code >= 188 && code <= 190))
                            isDigit = true;
                    }
                    else if (code == 187) //isShiftPressed and key is "+"
                        isDigit = true;
                    break;
            }
            return isDigit;
        }

        /// <summary>
        /// Returns the filter stored on the element; the key handler uses it to pick the filter for
        /// the box that raised the event.
        /// </summary>
        public static DigitFilterType GetNumericFilter(DependencyObject src)
        {
            return (DigitFilterType) src.GetValue(NumericFilterProperty);
        }

        public static void SetNumericFilter(DependencyObject src, DigitFilterType value)
        {
            src.SetValue(NumericFilterProperty, value);
        }

        public static void NumericFilterChanged(DependencyObject src, DependencyPropertyChangedEventArgs args)
        {
            // Only a TextBox gets a filter; setting the property on a PasswordBox or any other
            // element is ignored.
            if (src == null || !(src is TextBox))
                return;
            var txtBox = src as TextBox;
            if (!(args.NewValue is DigitFilterType))
                return;
            // This write only sets the shared static value, and the next key press replaces it
            // with the filter of the box that raised it.
            FilterType = (DigitFilterType) args.NewValue;
            // Removed first, so going back to None detaches it and setting again attaches it once.
            txtBox.KeyDown -= _TextBoxNumericKeyDown;
            if (FilterType != DigitFilterType.None)
            {
                txtBox.KeyDown += _TextBoxNumericKeyDown;
            }
        }

        private static void _TextBoxNumericKeyDown(object sender, KeyEventArgs e)
        {
            // FilterType is static and shared by every filtered box. Example: box A is set to
            // Numeric and box B to DigitsOnly afterwards, so FilterType holds DigitsOnly. Without
            // this reload, keys in A would be checked as DigitsOnly.
            FilterType = GetNumericFilter((DependencyObject) sender);
            // Any key not allowed is marked handled so it never reaches the text box.
            bool handled = true;
            // Control keys are tested first, so _IsDigit runs only for other keys. It gets the raw
            // key code that KeyInterop.VirtualKeyFromKey returns for e.Key.
            if (_controlKeys.Contains(e.Key) || _IsDigit(e.Key, KeyInterop.VirtualKeyFromKey(e.Key)))
                handled = false;
            e.Handled = handled;
        }

        /// <summary>
        /// Defaults to false, and SelectOnFocusChanged runs on each change.
        /// </summary>
        public static DependencyProperty SelectOnFocusProperty = DependencyProperty.RegisterAttached("SelectOnFocus",
                                                                                                     typeof (bool),
                                                                                                     typeof (
                                                                                                         TextBoxAddins),
                                                                                                     new
                                                                                                         PropertyMetadata
                                                                                                         (false,
                                                                                                          SelectOnFocusChanged));

        public static bool GetSelectOnFocus(DependencyObject src)
        {
            return (bool) src.GetValue(SelectOnFocusProperty);
        }

        public static void SetSelectOnFocus(DependencyObject src, bool value)
        {
            src.SetValue(SelectOnFocusProperty, value);
        }

        public static void SelectOnFocusChanged(DependencyObject src, DependencyPropertyChangedEventArgs args)
        {
            // The cast cannot fail because the property is registered as bool.
            bool selectOnFoucs = (bool) args.NewValue;
            // Only turning the property on attaches a handler; setting false later does not detach
            // it.
            if (src == null || !selectOnFoucs)
                return;
            // These two checks are separate ifs, but an element can match only one of them. An
            // element of any other type gets no handler.
            if (src is TextBox)
            {
                TextBox txtBox = src as TextBox;
                txtBox.GotFocus += TextBoxFocused;
            }
            if (src is PasswordBox)
            {
                PasswordBox txtBox = src as PasswordBox;
                txtBox.GotFocus += PasswordBoxFocused;
            }
        }

        /// <summary>
        /// Selecting on every focus means a user who tabs into the box replaces its whole content
        /// with the first key typed.
        /// </summary>
        private static void PasswordBoxFocused(object sender, RoutedEventArgs e)
        {
            PasswordBox txtBox = sender as PasswordBox;
            if (txtBox != null)
                txtBox.SelectAll();
        }

        /// <summary>
        /// The cast is null-checked because the handler only receives an object sender.
        /// </summary>
        private static void TextBoxFocused(object sender, RoutedEventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            if (txtBox != null)
                txtBox.SelectAll();
        }

        /// <summary>
        /// The filter mode stored by NumericFilter and read in _IsDigit.
        /// </summary>
        public enum DigitFilterType
        {
            None,
            DigitsOnly,
            Numeric,
            // Members the Printer Configurator (004) names.
            Unrestricted = None,
            /// <summary>
            /// Decimal shares its value with Numeric, so the switch in _IsDigit treats it exactly
            /// like Numeric.
            /// </summary>
            Decimal = Numeric,
        }

    }
}
