/*
 * Event data reporting the current number of available scan profiles, fixed at construction.
 */
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls
{
    public class NumberOfAvailableScanProfilesChangedEventArgs : EventArgs
    {
        public int CurrentNumber { get; private set; }

        public NumberOfAvailableScanProfilesChangedEventArgs(int currentNumber)
        {
            CurrentNumber = currentNumber;
        }
    }
}
