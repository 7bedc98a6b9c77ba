/*
 * Contract that picks one configuration-window combination out of several matches, returning a
 * bool and the selection through an out parameter.
 */
using System.Collections.Generic;

namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations
{
    public interface IMultipleMatchesHandler
    {
        bool HandleMultipleMatches(IEnumerable<ConfigurationWindowCombination> matches, out ConfigurationWindowCombination  selectedMatch);
    }
}
