/*
 * Defines exceptions for a target application that could not be identified, optionally carrying a
 * guessed extraction engine, and for a user who did not respond. HasGuess tells whether
 * EngineGuess was set; the parameterless constructor leaves EngineGuess at its default.
 */
using System;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    internal class TargetApplicationUnknownException : Exception
    {
        public bool HasGuess { get; private set; }
        public ExtractionEngine EngineGuess { get; private set; }

        public TargetApplicationUnknownException(ExtractionEngine engineGuess)
        {
            HasGuess = true;
            EngineGuess = engineGuess;
        }

        public TargetApplicationUnknownException()
        {
            HasGuess = false;
        }
    }

    internal class UserDidNotRespondException : Exception
    {
        public UserDidNotRespondException()
        {
        }
    }


}
