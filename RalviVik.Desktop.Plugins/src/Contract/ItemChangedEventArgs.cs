/*
 * Carries menu item information for an item-change event; PluginItemInformation pairs a command
 * plugin with its hotkey display text, both fixed at construction.
 */
using System;
using System.Collections.Generic;

namespace RalviVik.Desktop.Plugins.Contract
{
    public class ItemChangedEventArgs : EventArgs
    {
        #region Properties

        public IEnumerable<Object> MenuItemInformation { get; set; }

        #endregion


        #region Constructors

        /// <summary>
        /// The list reference is stored as given, not copied, so later changes to the caller's list
        /// show through MenuItemInformation.
        /// </summary>
        public ItemChangedEventArgs(List<object> menuItemInformation)
        {
            MenuItemInformation = menuItemInformation;
        }

        #endregion
    }

    public class PluginItemInformation
    {
        #region Properties

            public string HotkeyDisplay { get; private set; }
            public ICommandPlugin Plugin { get; private set; }

        #endregion

        public PluginItemInformation(ICommandPlugin plugin, string hotkeyDisplay)
        {
            HotkeyDisplay = hotkeyDisplay;
            Plugin = plugin;
        }
    }
}
