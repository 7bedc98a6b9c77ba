/*
 * Anchor element contract: type and Guid are read-only, and only Name is settable.
 */
using System;
using RalviVik.Jobs.Config;

namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
    public interface IAnchorElementVM
    {
        AnchorType AType { get; }
        Guid Guid { get; }
        string Name { get; set; }
    }
}
