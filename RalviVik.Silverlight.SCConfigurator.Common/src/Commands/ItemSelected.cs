/*
 * Attached Command property that runs an ICommand when the left mouse button is released over a
 * NavigationPanelItem. Setting Command creates one behaviour per item the first time, keeps it in
 * a second attached property and then only updates its Command. The command receives an
 * ItemSelectedArgs whose SelectedObject is the item. Elements of other types are ignored.
 */
using System.Windows;
using System.Windows.Input;
using RalviVik.Silverlight.Controls4;
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.SCConfigurator.Common.Commands
{
    public class ItemSelected
    {
        /// <summary>
        /// Storage slot for the per-item behaviour; it has no metadata or change callback.
        /// </summary>
        public static readonly DependencyProperty ItemSelectedBehaviourProperty =
        DependencyProperty.RegisterAttached("ItemSelectedBehaviour",
                                            typeof(ItemSelectedBehaviour),
                                            typeof(ItemSelected), null);

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand),
            typeof(ItemSelected), new PropertyMetadata(OnCommandChanged));

        public static void SetItemSelectedBehaviour(DependencyObject o, ItemSelectedBehaviour value)
        {
            o.SetValue(ItemSelectedBehaviourProperty, value);
        }

        public static ItemSelectedBehaviour GetItemSelectedBehaviour(DependencyObject o)
        {
            return o.GetValue(ItemSelectedBehaviourProperty) as ItemSelectedBehaviour;
        }

        public static void SetCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(CommandProperty, value);
        }

        public static ICommand GetCommand(DependencyObject o)
        {
            return o.GetValue(CommandProperty) as ICommand;
        }

        /// <summary>
        /// Setting Command to null passes null to the existing behaviour, which stays subscribed.
        /// </summary>
        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NavigationPanelItem element = d as NavigationPanelItem;

            if (element != null)
            {
                var behavior = GetOrCreateBehavior(element);
                behavior.Command = e.NewValue as ICommand;
            }
        }

        /// <summary>
        /// At most one behaviour per item, so the mouse handler is added only once.
        /// </summary>
        private static ItemSelectedBehaviour GetOrCreateBehavior(NavigationPanelItem element)
        {
            var behavior = element.GetValue(ItemSelectedBehaviourProperty) as ItemSelectedBehaviour;

            if (behavior == null)
            {
                behavior = new ItemSelectedBehaviour(element);
                element.SetValue(ItemSelectedBehaviourProperty, behavior);
            }

            return behavior;
        }
    }
    
    /// <summary>
    /// Doesn't override UpdateEnabledState, so the base sets the item's enabled state from the
    /// command's CanExecute.
    /// </summary>
    public class ItemSelectedBehaviour : CommandBehaviorBase<NavigationPanelItem>
    {
        public ItemSelectedBehaviour(NavigationPanelItem item)
            : base(item)
        {
            // A plain += handler doesn't run for events already marked handled, so a child that
            // handles the mouse-up stops the command.
            item.MouseLeftButtonUp += new MouseButtonEventHandler(item_MouseLeftButtonUp);
        }

        void item_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The sender is the NavigationPanelItem itself, passed wrapped in ItemSelectedArgs.
            base.CommandParameter = new ItemSelectedArgs() { SelectedObject = sender };
            base.ExecuteCommand();
        }
    }

}
