/*
 * Creates a RecognitionField whose ValueTargets is a nested collection of Connection lists.
 */
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using System.Collections.ObjectModel;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class RecognitionFieldImpl : RecognitionFieldFactoryImpl
    {
        public override RecognitionField Create()
        {
            var recognitionField = base.Create();
            recognitionField.ValueTargets = new ObservableCollection<ObservableCollection<Connection>>();
            // One empty inner list is added, so ValueTargets[0] exists with Count 0 right after
            // creation and callers can add connections to it at once.
            recognitionField.ValueTargets.Add(new ObservableCollection<Connection>());
            return recognitionField;
        }
    }
}
