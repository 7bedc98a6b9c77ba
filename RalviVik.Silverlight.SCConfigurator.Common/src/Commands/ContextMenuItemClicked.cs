/*
 * Attached Command property that runs an ICommand from a DropDownButton, both when its main button
 * is clicked and when a context menu item is clicked. Setting Command creates a behaviour object
 * the first time, stores it in the second attached property on the same button, and then only
 * updates its Command. Elements that are not a DropDownButton are ignored.
 */
using System.Windows;
using System.Windows.Input;
using RalviVik.Silverlight.Controls4;
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.SCConfigurator.Common.Commands
{
    public class ContextMenuItemClicked
    {
        /// <summary>
        /// Storage slot for the behaviour instance per button; it has no metadata or change
        /// callback.
        /// </summary>
        public static readonly DependencyProperty ContextMenuItemClickedBehaviourProperty =
            DependencyProperty.RegisterAttached("ContextMenuItemClickedBehaviour",
                                                typeof(ContextMenuItemClickedBehaviour),
                                                typeof(ContextMenuItemClicked), null);

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand),
            typeof(ContextMenuItemClicked), new PropertyMetadata(OnCommandChanged));

        public static void SetItemSelectedBehaviour(DependencyObject o, ContextMenuItemClickedBehaviour value)
        {
            o.SetValue(ContextMenuItemClickedBehaviourProperty, value);
        }

        public static ItemSelectedBehaviour GetItemSelectedBehaviour(DependencyObject o)
        {
            return (ItemSelectedBehaviour)o.GetValue(ContextMenuItemClickedBehaviourProperty);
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
        /// Setting Command to null passes null to the existing behaviour, which stays subscribed to
        /// the button.
        /// </summary>
        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as DropDownButton;

            if (element != null)
            {
                var behavior = GetOrCreateBehavior(element);
                behavior.Command = e.NewValue as ICommand;
            }
        }

        /// <summary>
        /// The behaviour is created at most once per button, so changing Command again never adds a
        /// second set of event handlers.
        /// </summary>
        private static ContextMenuItemClickedBehaviour GetOrCreateBehavior(DropDownButton element)
        {
            var behavior = element.GetValue(ContextMenuItemClickedBehaviourProperty) as ContextMenuItemClickedBehaviour;

            if (behavior == null)
            {
                behavior = new ContextMenuItemClickedBehaviour(element);
                element.SetValue(ContextMenuItemClickedBehaviourProperty, behavior);
            }

            return behavior;
        }

    }

    /// <summary>
    /// Turns the DropDownButton's two click events into executions of the bound command.
    /// </summary>
    public class ContextMenuItemClickedBehaviour : CommandBehaviorBase<DropDownButton>
    {
        public ContextMenuItemClickedBehaviour(DropDownButton item)
            : base(item)
        {
            // The button keeps references to these handlers and therefore keeps the behaviour
            // alive as long as it lives.
            item.ContextMenuItemClicked += new DropDownButton.ContextMenuItemClickedDelegate(item_ContextMenuItemClicked);
            item.ButtonClicked += new DropDownButton.ButtonClickedDelegate(item_ButtonClicked);
        }

        /// <summary>
        /// The button's IsEnabled stays with its own binding (an open configuration and the modify right);
        /// the base would overwrite it with the command's CanExecute, which this command does not have.
        /// </summary>
        protected override void UpdateEnabledState() { }

        void item_ButtonClicked(object sender, RoutedEventArgs args)
        {
            // The raw event args are the parameter, so the command receives RoutedEventArgs for a
            // button click and ContextMenuClickedArgs for a menu item, and must handle both types.
            base.CommandParameter = args;
            base.ExecuteCommand();
        }

        void item_ContextMenuItemClicked(object sender, ContextMenuClickedArgs args)
        {
            base.CommandParameter = args;
            base.ExecuteCommand();
        }
    }
}
