using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Provides a command to a <see cref="Selector"/>. The command will be executed when the selection has changed. 
    /// </summary>
    public class SelectorSelectionChanged
    {
        /// <summary>
        /// Command-Attached property.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(SelectorSelectionChanged), new PropertyMetadata(OnCommandChanged));

        /// <summary>
        /// Sets the value of the Command dependency property of the specified <see cref="DependencyObject"/>.
        /// </summary>
        /// <param name="o">The object to set the command property on.</param>
        /// <param name="value">The value to set to the <see cref="CommandProperty"/>.</param>
        public static void SetCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(CommandProperty, value);
        }

        /// <summary>
        /// Gets the value of the Command dependency property of the specified <see cref="DependencyObject"/>.
        /// </summary>
        /// <param name="o">The object to get the value of the Command property from.</param>
        public static ICommand GetCommand(DependencyObject o)
        {
            return (ICommand)o.GetValue(CommandProperty);
        }


        /// <summary>
        /// One selection behaviour is stored per selector, so SelectionChanged is subscribed only
        /// once.
        /// </summary>
        private static readonly DependencyProperty SelectorSelectionChangedBehaviourProperty =
            DependencyProperty.RegisterAttached("SelectorSelectionChangedBehaviour", typeof(SelectorSelectionChangedBehaviour), typeof(SelectorSelectionChanged),  null);


        /// <summary>
        /// Only a Selector, such as a ListBox or ComboBox, gets the behaviour. On other elements
        /// the command is stored without effect.
        /// </summary>
        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as Selector;
            if (ctrl != null)
            {
                SelectorSelectionChangedBehaviour behavior = GetOrCreateBehavior(ctrl);
                // A null new value keeps the subscription but leaves no command to execute.
                behavior.Command = e.NewValue as ICommand;
            }
        }

        /// <summary>
        /// Creates the behaviour on first use and stores it on the selector.
        /// </summary>
        private static SelectorSelectionChangedBehaviour GetOrCreateBehavior(Selector ctrl)
        {
            var behavior = ctrl.GetValue(SelectorSelectionChangedBehaviourProperty) as SelectorSelectionChangedBehaviour;

            if (behavior == null)
            {
                behavior = new SelectorSelectionChangedBehaviour(ctrl);
                ctrl.SetValue(SelectorSelectionChangedBehaviourProperty, behavior);
            }

            return behavior;
        }
    }
}
