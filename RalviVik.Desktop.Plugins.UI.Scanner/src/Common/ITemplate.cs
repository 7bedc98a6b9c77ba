/*
 * Shared shape of a template: a read-only Guid identity and an editable name.
 */
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public interface ITemplate
    {
        Guid ID { get; }
        string Name { get; set; }
    }
}
