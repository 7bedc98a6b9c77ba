/*
 * Generic element model that pairs a definition (TDef, an ElementDef) with a configuration element
 * (TElem, an Element). It also holds text, name, page position, bounding box and editor node;
 * PageIndex, DefGuid, BoundingBox and Node are read-only.
 */
using System;
using RalviVik.Jobs.Config;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
    public interface IPCElementModel<TDef, TElem>
        where TDef : ElementDef
        where TElem : Element
    {
        TDef Definition { get; set; }
        TElem CfgElement { get; set; }
        Guid DefGuid { get; }
        string Text { get; set; }
        string Name { get; set; }
        uint PageIndex { get; }
        uint CurrentPageIndex { get; set; }
        uint TotalPageCount { get; set; }
        MeasuredRectangle BoundingBox { get; }
        NodeVM Node { get; }
    }
}
