using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace RalviVik.Desktop.Plugins.Contract
{
    /// <summary>
    /// A command the tray application shows in its context menu.
    /// </summary>
    public interface ICommandPlugin : ICommand
    {
        /// <summary>
        /// Set by the host once the tray application runs.
        /// </summary>
        ITrayApplication TrayApp { get; set; }

        IContextMenuItem ContextMenuItem { get; }

        bool Visible { get; }

        event EventHandler VisibilityChanged;

        event EventHandler LabelChanged;

        /// <summary>
        /// Set by the host: where the service plug-ins register the services they started.
        /// </summary>
        IServiceInstanceCache ServiceInstanceCache { get; set; }
    }

    /// <summary>
    /// A command with a submenu whose entries the plug-in supplies (commands, or menu items shown as they are).
    /// </summary>
    public interface IHierarchicalCommandPlugin : ICommandPlugin
    {
        event EventHandler<ItemListChangedEventArgs> ItemListChanged;

        IEnumerable<object> MenuItemsInformation { get; }
    }

    /// <summary>
    /// The new entries of a hierarchical command's submenu.
    /// </summary>
    public class ItemListChangedEventArgs : ItemChangedEventArgs
    {
        public ItemListChangedEventArgs(List<object> menuItemInformation)
            : base(menuItemInformation)
        {
        }
    }

    public interface IContextMenuItem
    {
        string Label { get; set; }

        bool IsDefault { get; set; }

        string HotkeyDisplay { get; set; }
    }

    public class ContextMenuItem : IContextMenuItem
    {
        public ContextMenuItem(string label, bool isDefault)
        {
            Label = label;
            IsDefault = isDefault;
        }

        public string Label { get; set; }

        /// <summary>
        /// The default item is shown in bold and runs on a double click on the tray icon.
        /// </summary>
        public bool IsDefault { get; set; }

        public string HotkeyDisplay { get; set; }
    }

    /// <summary>
    /// Service instances by the id they were registered under.
    /// </summary>
    public interface IServiceInstanceCache
    {
        void Register(string id, object serviceInstance);

        /// <summary>
        /// Null when nothing is registered under the id.
        /// </summary>
        object Retrieve(string id);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CommandPluginAttribute : Attribute
    {
        public string Id { get; set; }
        public int Order { get; set; }
        public string GroupId { get; set; }
        public int GroupOrder { get; set; }

        /// <summary>
        /// The id of the hierarchical command whose submenu holds this command; null or empty for the top menu.
        /// </summary>
        public string Parent { get; set; }
    }
}
