/*
 * Attached Command property that runs an ICommand when a cell of a Telerik RadGridView is
 * double-clicked. Setting Command creates one behaviour per grid the first time, keeps it in a
 * second attached property and then only swaps its Command. Elements that are not a RadGridView
 * are ignored, and the command gets the routed event args as its parameter.
 */
using System.Windows;
using System.Windows.Input;
using RalviVik.Silverlight.Controls4;
using Microsoft.Practices.Prism.Commands;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace RalviVik.Silverlight.SCConfigurator.Common.Commands
{
    public class DataGridItemSelected
    {
        /// <summary>
        /// Storage slot for the per-grid behaviour; no metadata or change callback.
        /// </summary>
        public static readonly DependencyProperty DataGridItemSelectedBehaviourProperty =
        DependencyProperty.RegisterAttached("DataGridItemSelectedBehaviour",
                                            typeof(DataGridItemSelectedBehaviour),
                                            typeof(DataGridItemSelected), null);

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand),
            typeof(DataGridItemSelected), new PropertyMetadata(OnCommandChanged));

        public static void SetDataGridItemSelectedBehaviour(DependencyObject o, DataGridItemSelectedBehaviour value)
        {
            o.SetValue(DataGridItemSelectedBehaviourProperty, value);
        }

        public static DataGridItemSelectedBehaviour GetDataGridItemSelectedBehaviour(DependencyObject o)
        {
            return o.GetValue(DataGridItemSelectedBehaviourProperty) as DataGridItemSelectedBehaviour;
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
        /// Setting Command to null leaves the behaviour attached with no command.
        /// </summary>
        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadGridView element = d as RadGridView;

            if (element != null)
            {
                var behavior = GetOrCreateBehavior(element);
                behavior.Command = e.NewValue as ICommand;
            }
        }

        /// <summary>
        /// Created at most once per grid, so repeated Command changes don't register the
        /// double-click handler again.
        /// </summary>
        private static DataGridItemSelectedBehaviour GetOrCreateBehavior(RadGridView element)
        {
            var behavior = element.GetValue(DataGridItemSelectedBehaviourProperty) as DataGridItemSelectedBehaviour;

            if (behavior == null)
            {
                behavior = new DataGridItemSelectedBehaviour(element);
                element.SetValue(DataGridItemSelectedBehaviourProperty, behavior);
            }

            return behavior;
        }
    
    }

    /// <summary>
    /// Doesn't override UpdateEnabledState, so the base keeps the grid's IsEnabled in step with the
    /// command's CanExecute.
    /// </summary>
    public class DataGridItemSelectedBehaviour : CommandBehaviorBase<RadGridView>
    {
        public DataGridItemSelectedBehaviour(RadGridView item)
            : base(item)
        {
            // The final true registers for handled events too, so the command still runs when the
            // grid or a cell has already marked the double click as handled.
            item.AddHandler(GridViewCellBase.CellDoubleClickEvent, new System.EventHandler<RadRoutedEventArgs>(this.OnCellDoubleClick), true);
        }

        void OnCellDoubleClick(object sender, RadRoutedEventArgs args)
        {
            // The RadRoutedEventArgs are passed unchanged as the command parameter.
            base.CommandParameter = args;
            base.ExecuteCommand();
        }
    }
}
