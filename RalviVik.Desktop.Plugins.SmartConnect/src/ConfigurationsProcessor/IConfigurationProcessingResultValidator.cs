/*
 * Contract that checks field results against dialog field definitions, returning a bool and taking
 * a collection that receives execution messages.
 */
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Collections.Generic;

namespace RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor
{
    public interface IConfigurationProcessingResultValidator
    {
        bool Validate(IDictionary<string, FieldResult> fieldValues, 
            IEnumerable<DWDialogField> fields, ICollection<ExecutionMessageType> messages);
    }
}
