/*
 * Runs the attached command on each Action event of a DWWizard, passing the event arguments as the
 * command parameter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.Controls4
{
    public class WizardActionBehavior : CommandBehaviorBase<DWWizard>
    {
        public WizardActionBehavior(DWWizard wizardWnd) : base(wizardWnd)
        {
            wizardWnd.Action += OnAction;
        }

        private void OnAction(object sender, RoutedEventArgs e)
        {
            CommandParameter = e;
            ExecuteCommand();
        }
    }
}
