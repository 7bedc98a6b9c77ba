/*
 * Exposes a meta zone's definition through the node's editable properties: Name reads and writes
 * the definition's Description, and Description reads and writes its XPath. Each setter raises the
 * change notification after the write, and a definition that is not a MetaZoneDef fails the cast
 * with InvalidCastException.
 */
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Model
{
  public abstract class MetaZoneNode : ZoneNode
  {
    public MetaZoneNode(Mode mode, ProcessType parentProcessType, ProcessDef parentProcess, MetaZone metaZone, Graph graph)
      : base(mode, parentProcessType, parentProcess, metaZone, graph)
    {
    }

    public override string Name
    {
      get
      {
        // The colon is added only on read, so setting Name to "Total" makes it read back as
        // "Total:".
        return ((MetaZoneDef)Zone.Definition).Description + ":";
      }
      set
      {
        ((MetaZoneDef)Zone.Definition).Description = value;
        OnPropertyChanged("Name");
      }
    }

    public override string Description
    {
      get
      {
        return ((MetaZoneDef)Zone.Definition).XPath;
      }
      set
      {
        ((MetaZoneDef)Zone.Definition).XPath = value;
        OnPropertyChanged("Description");
      }
    }
  }
}
