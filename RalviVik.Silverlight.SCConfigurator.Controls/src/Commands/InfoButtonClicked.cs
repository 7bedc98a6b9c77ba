/*
 * Attached properties that let markup bind a command and a parameter to a StartPageMenuItem's
 * info-button click. Setting Command or CommandParameter on a StartPageMenuItem fetches the
 * InfoButtonClickedBehaviour stored in a third attached property on that element, creating and
 * storing one on first use, and copies the new value into it. The behaviour then runs the command
 * when the item raises InfoButtonClicked. Values set on any other kind of element are stored but
 * have no effect.
 */
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Controls;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Commands
{
    public class InfoButtonClicked
    {
        /// <summary>
        /// Holds the per-element behaviour and is registered without metadata, so it has no change
        /// callback; a behaviour placed here from outside is the one GetOrCreateBehavior reuses.
        /// </summary>
        public static readonly DependencyProperty InfoButtonClickedBehaviourProperty = DependencyProperty.RegisterAttached(
          "InfoButtonClickedBehaviour",
          typeof(InfoButtonClickedBehaviour),
          typeof(InfoButtonClicked),
          null);

        public static void SetInfoButtonClickedBehaviour(DependencyObject o, InfoButtonClickedBehaviour value)
        {
            o.SetValue(InfoButtonClickedBehaviourProperty, value);
        }

        public static InfoButtonClickedBehaviour GetInfoButtonClickedBehaviour(DependencyObject o)
        {
            return (InfoButtonClickedBehaviour)o.GetValue(InfoButtonClickedBehaviourProperty);
        }

        #region Command Attached Property

        public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached(
            "Command",
            typeof(ICommand),
            typeof(InfoButtonClicked),
            new PropertyMetadata(OnCommandChanged));

        public static void SetCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(CommandProperty, value);
        }

        public static ICommand GetCommand(DependencyObject o)
        {
            return (ICommand)o.GetValue(CommandProperty);
        }

        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The as-cast lets every element that is not a StartPageMenuItem through untouched, so
            // the property is then inert.
            var element = d as StartPageMenuItem;

            if (element != null)
            {
                var behavior = GetOrCreateBehavior(element);
                // Clearing the property passes null, which leaves the behaviour with no command to
                // run.
                behavior.Command = e.NewValue as ICommand;
            }
        }

        #endregion

        #region CommandParameter Attached Property

        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.RegisterAttached(
            "CommandParameter",
            typeof(object),
            typeof(InfoButtonClicked),
            new PropertyMetadata(OnCommandParameterChanged));

        public static void SetCommandParameter(DependencyObject o, object value)
        {
            o.SetValue(CommandParameterProperty, value);
        }

        public static object GetCommandParameter(DependencyObject o)
        {
            return o.GetValue(CommandParameterProperty);
        }

        private static void OnCommandParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Same filter as for Command: only StartPageMenuItem targets reach a behaviour.
            var element = d as StartPageMenuItem;

            if (element != null)
            {
                var behavior = GetOrCreateBehavior(element);
                // A null parameter here makes the behaviour fall back to the clicked sender when
                // the click comes.
                behavior.CommandParameter = e.NewValue;
            }
        }

        #endregion

        /// <summary>
        /// Lazily creates one behaviour per element and caches it in
        /// InfoButtonClickedBehaviourProperty, so Command and CommandParameter set in either order
        /// share one instance and the click handler is subscribed only once.
        /// </summary>
        private static InfoButtonClickedBehaviour GetOrCreateBehavior(StartPageMenuItem element)
        {
            var behavior = element.GetValue(InfoButtonClickedBehaviourProperty) as InfoButtonClickedBehaviour;

            if (behavior == null)
            {
                behavior = new InfoButtonClickedBehaviour(element);
                element.SetValue(InfoButtonClickedBehaviourProperty, behavior);
            }

            return behavior;
        }
    }
}
