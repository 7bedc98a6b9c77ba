using System;
using System.Windows.Input;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    /// <summary>
    /// The editable copy of a SmartConnectHeader that the configurator's save-as and edit dialogs
    /// bind to; the caller copies its values back onto the configuration's header.
    /// </summary>
    public class PrivateHeader
    {
        public PrivateHeader(SmartConnectHeader header)
        {
            Guid = header.Guid;
            Name = header.Name;
            Description = header.Description;
            IsActive = header.Active;
            IsValid = header.IsValid;
            SCType = header.SmartConnectType;
            if (header.Hotkey != null)
            {
                MainKey = header.Hotkey.Key;
                ModKey = header.Hotkey.Modifiers;
            }
        }

        public Guid Guid { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }

        public bool IsValid { get; set; }

        public SmartConnectType SCType { get; set; }

        public Key MainKey { get; set; }

        public ModifierKeys ModKey { get; set; }
    }
}
