using System;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs
{
    /// <summary>
    /// Arguments of the dialog that asks whether to save before closing: the header it shows and the edited
    /// copy it hands back as PrivHeader.
    /// </summary>
    public class AskToSaveDialogArgs : MessageBoxBaseArgs
    {
        public Action<AskToSaveDialogArgs> Callback { get; set; }

        public SmartConnectHeader Header { get; set; }

        public PrivateHeader PrivHeader { get; set; }
    }
}
