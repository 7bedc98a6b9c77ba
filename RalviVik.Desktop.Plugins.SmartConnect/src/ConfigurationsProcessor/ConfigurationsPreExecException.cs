/*
 * Plain exception type that carries only a message, with no inner exception or extra data.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor
{
    public class ConfigurationsPreExecException : Exception
    {
        public ConfigurationsPreExecException(string message)
            : base(message)
        {

        }
    }
}
