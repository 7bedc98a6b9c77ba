/*
 * Abstract base for elements in the graphical editor. It carries an identifier, a node-type tag
 * and a display name. ConcreteElementType gives a finer label by checking the runtime type: anchor
 * element VMs, and zone element VMs classified by their configuration element. Anything else falls
 * back to the node-type name.
 */
using System;

namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
    public abstract class PCElementBaseVM : VM
    {
        // Unique identifier
        public abstract Guid Guid { get; }

        // Define kind of element
        internal ElementNodeType ENT { get; set; }

        // Name of element is shown in element list
        public virtual string Name { get; set; }

        public string ElementType
        {
            get { return ENT.ToString(); }
        }

        public string ConcreteElementType 
        {
            get
            {
                if (this is PCElementVM<RalviVik.Jobs.Config.AnchorDef, RalviVik.Jobs.Config.Anchor>)
                    return "Anchor";
                if (this is PCElementVM<RalviVik.Jobs.Config.ZoneDef, RalviVik.Jobs.Config.Zone>)
                {
                    var zonevm = this as PCElementVM<RalviVik.Jobs.Config.ZoneDef, RalviVik.Jobs.Config.Zone>;
                    var zone = zonevm.Model;
                    // Checks run in order and the first match wins, so a configuration element
                    // matching several types gets the earliest label.
                    if (zone.CfgElement is RalviVik.Jobs.Config.ItemZone)
                        return "ItemZone";
                    if (zone.CfgElement is RalviVik.Jobs.Config.BarcodeZone)
                        return "BarcodeZone";
                    if (zone.CfgElement is RalviVik.Jobs.Config.TableZone)
                    {
                        // A table zone whose underlying node is a TableSegmentNode is labelled
                        // "TableSegment"; any other table zone is labelled "TableZone".
                        if (zone.Node.Node is RalviVik.Printer.Configurator.Model.TableSegmentNode)
                            return "TableSegment";
                        return "TableZone";
                    }
                    if (zone.CfgElement is RalviVik.Jobs.Config.ColumnZone)
                        return "ColumnZone";
                    // A zone whose configuration element is none of the four checked types gets
                    // the generic label.
                    return "Zone";
                }
                // For example, AnchorElementVM sets ENT to ElementNodeType.Anchor, so unless it is
                // also one of the PCElementVM types above, this returns "Anchor".
                return ElementType;
            }
        }
    }
}
