/*
 * Three severity levels, numbered in rising order from information to error.
 */
using System.Windows;

namespace RalviVik.Silverlight.SCConfigurator.Controls.Dialogs
{
    public enum WarningLevel
    {
        Information = 0,
        Warning = 1,
        Error = 2
    }
}
