/*
 * Builds a TableZone with a new Guid, an empty ChildZones list, and a bounding box plus Right and
 * Bottom distances.
 */
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using System.Collections.ObjectModel;
using System;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    public class TableZoneImpl : TableZoneFactoryImpl
    {
        public override TableZone Create()
        {
            TableZone tableZone = base.Create();
            tableZone.Guid = Guid.NewGuid();
            // SegmentGuid is a second, independent Guid and not a copy of Guid, so a new zone's
            // segment id differs from its own id.
            tableZone.SegmentGuid = Guid.NewGuid();
            tableZone.BoundingBox = new MeasuredRectangle();
            // Each measured value gets its unit set explicitly to LengthUnit.Inch right after
            // construction, so all three start out in inches.
            tableZone.BoundingBox.Unit = LengthUnit.Inch;
            tableZone.ChildZones = new ObservableCollection<Zone>();
            tableZone.Right = new Distance();
            tableZone.Right.Unit = LengthUnit.Inch;
            tableZone.Bottom = new Distance();
            tableZone.Bottom.Unit = LengthUnit.Inch;
            return tableZone;
        }
    }
}
