/*
 * Marks the case where there are no dialogs to work with.
 */
using System;

namespace RalviVik.Printer.Configurator.Wrappers
{
    public class NoDialogsException : Exception
    {
    }
}
