/*
 * Contract that returns a SmartIndexResult for the dialog identified by a Guid.
 */
using System;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;

namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations
{
    public interface IIndexEnhancementRetriever
    {
        SmartIndexResult GetIndexEnhancementResults(Guid dialogGuid);
    }
}
