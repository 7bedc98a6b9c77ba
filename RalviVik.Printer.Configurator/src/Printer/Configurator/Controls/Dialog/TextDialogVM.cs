/*
 * A format-dialog view model for text-based fields that adds only a help topic.
 */
using System.Windows;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.Wrappers;
using System;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
    public class TextDialogVM : FormatDialogVM
    {
        public TextDialogVM(ValueTargetVM vtVM, SubstringEditorVM substringEditorVM, Action<MessageBoxResult, FormatDialogVM> callback)
            : base(vtVM, substringEditorVM, callback)
        {
        }

        public object DialogHelpTopic
        {
            get
            {
                // The topic depends on how the current mode's document started out: CustomPrint
                // sources get the printer configurator topic and every other source type gets the
                // import-configs topic.
                if (this.TargetVM.Locator.CurrentMode.OriginalSourceType == WAFServices.DataContracts.Common.DocumentSourceType.CustomPrint)
                    return RalviVik.WebClientSettings.Help.Topics.PrinterConfigurator_TextBasedField;
                else
                    return RalviVik.WebClientSettings.Help.Topics.ImportConfigs_TextBasedField;
            }
        }
    }
}
