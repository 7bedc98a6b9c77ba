/*
 * Carries a wizard action inside routed event arguments; the constructor stores the given action,
 * which callers can later read or replace.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.Controls4
{
    public class WizardActionTypeArgs : RoutedEventArgs
    {
        public WizardActionTypeArgs(WizardActionType action)
        {
            Action = action;
        }

        public WizardActionType Action { get; set; }

    }
}
