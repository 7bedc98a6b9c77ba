/*
 * Marks a configuration name that is already in use.
 */
using System;

namespace RalviVik.Printer.Configurator.Wrappers
{
    public class DuplicateConfigNameException : Exception
    {
    }
}
