/*
 * Overrides the factory's Create so each new BarcodeZone starts with an empty Barcodes collection,
 * a new Guid and a fresh MeasuredRectangle bounding box.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Printer.Configurator.Infrastructure.Impl
{
    /// <summary>
    /// New BarcodeZone objects get fresh identifiers and empty collections.
    /// </summary>
    public class BarcodeZoneImpl : BarcodeZoneFactoryImpl
    {
        public override BarcodeZone Create()
        {
            var res = base.Create();
            res.Barcodes = new ObservableCollection<Barcode>();
            // Each call generates a new Guid, so separately created zones get separate
            // identifiers.
            res.Guid = Guid.NewGuid();
            res.BoundingBox = new MeasuredRectangle();
            return res;
        }
    }
}
