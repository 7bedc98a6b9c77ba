using System;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs
{
    /// <summary>
    /// Arguments of the save-as and edit-properties dialog: the header it starts from, whether the name may be
    /// changed, and the edited copy it hands back as PrivHeader.
    /// </summary>
    public class SaveAsDialogArgs : MessageBoxBaseArgs
    {
        public Action<SaveAsDialogArgs> Callback { get; set; }

        public SmartConnectHeader Header { get; set; }

        public bool IsNameEditable { get; set; }

        public bool EditProperties { get; set; }

        public PrivateHeader PrivHeader { get; set; }
    }
}
