/*
 * Signals an extracted toolkit value that parses to no ExtractionEngine.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
    class UnableToParseExtractioEngineValueException : Exception
    {
        public UnableToParseExtractioEngineValueException()
        {}
    }
}
