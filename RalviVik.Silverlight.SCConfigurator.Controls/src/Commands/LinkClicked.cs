/*
 * Attached Command property that binds a command to a StartPageMenuItem's LinkClicked event.
 * Setting it on a StartPageMenuItem gets or creates the LinkClickedBehaviour cached in the
 * LinkClickedBehaviour attached property and hands it the command; other elements ignore it. There
 * is no CommandParameter property here, because the behaviour sets the clicked sender as parameter
 * on every click.
 */
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Controls;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Commands
{
    public class LinkClicked
    {
        /// <summary>
        /// Per-element cache of the behaviour; registered without metadata, so storing a value runs
        /// no callback.
        /// </summary>
        public static readonly DependencyProperty LinkClickedBehaviourProperty = DependencyProperty.RegisterAttached(
          "LinkClickedBehaviour",
          typeof(LinkClickedBehaviour),
          typeof(LinkClicked),
          null);

        public static void SetItemSelectedBehaviour(DependencyObject o, LinkClickedBehaviour value)
        {
            o.SetValue(LinkClickedBehaviourProperty, value);
        }

        public static LinkClickedBehaviour GetItemSelectedBehaviour(DependencyObject o)
        {
            return (LinkClickedBehaviour)o.GetValue(LinkClickedBehaviourProperty);
        }

        #region Command Attached Property

        public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached(
            "Command",
            typeof(ICommand),
            typeof(LinkClicked),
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
            // Targets that are not a StartPageMenuItem fall through without effect.
            var element = d as StartPageMenuItem;

            if (element != null)
            {
                var behavior = GetOrCreateBehavior(element);
                // A cleared property yields null, leaving the behaviour without a command.
                behavior.Command = e.NewValue as ICommand;
            }
        }

        #endregion

        /// <summary>
        /// One behaviour per element, created on the first Command set and reused afterwards, so
        /// the LinkClicked handler is subscribed only once.
        /// </summary>
        private static LinkClickedBehaviour GetOrCreateBehavior(StartPageMenuItem element)
        {
            var behavior = element.GetValue(LinkClickedBehaviourProperty) as LinkClickedBehaviour;

            if (behavior == null)
            {
                behavior = new LinkClickedBehaviour(element);
                element.SetValue(LinkClickedBehaviourProperty, behavior);
            }

            return behavior;
        }
    }
}
