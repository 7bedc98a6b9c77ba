using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Practices.Prism.Commands; // for CommandBehaviorBase<T>


namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Provides an Handler for the <see cref="Selector.SelectionChanged"/> event of a <see cref="Selector"/>. The <see cref="CommandBehaviorBase{T}.CommandParameter"/> will be set to the <see cref="SelectionChangedEventArgs"/> of the event.
    /// </summary>
    public class SelectorSelectionChangedBehaviour : CommandBehaviorBase<Selector>
    {
        /// <summary>
        ///	Creates a new instance of a SelectorSelectionChangedBehaviour related to a <see cref="Selector"/>
        /// </summary>
        /// <param name="selector">The object to which this behavior will be attached.</param>
        public SelectorSelectionChangedBehaviour(Selector selector)
            : base(selector)
        {
            // Fires for every selection change, including ones made from code or through bindings.
            selector.SelectionChanged += new SelectionChangedEventHandler(selector_SelectionChanged);
        }


        /// <summary>
        /// Handler for the <see cref="Selector.SelectionChanged"/> event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments that will contain the new selected item.</param>
        void selector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The command receives the whole event arguments, with both the added and the removed
            // items.
            CommandParameter = e;
            ExecuteCommand();
        }
    }
}
