/*
 * Graph node for a barcode zone. It passes the zone to ZoneNode's constructor and keeps both the
 * zone and its BarcodeZoneDef for read-only access. Its node type is looked up by name in the
 * graph model's type.
 */
namespace RalviVik.Printer.Configurator.Model
{
    #region References

    using RalviVik.Jobs.Config;
    using RalviVik.Printer.Configurator.Infrastructure.Modes;
    using RalviVik.Silverlight.GraphicalEditing4;

    #endregion // References

    /// <summary>
    /// Graph node wrapping a BarcodeZone and its definition; position and mode handling come from
    /// ZoneNode.
    /// </summary>
    public class BarcodeZoneNode : ZoneNode
    {
        private BarcodeZone barcodeZone;
        /// <summary>
        /// Kept only here; the base constructor receives the zone but not its definition.
        /// </summary>
        private BarcodeZoneDef barcodeZoneDef;

        public BarcodeZoneNode(
            Mode mode,
            ProcessType parentProcessType,
            ProcessDef parentProcess,
            BarcodeZone barcodeZone,
            BarcodeZoneDef barcodeZoneDef,
            Graph graph)
            : base(mode, parentProcessType, parentProcess, barcodeZone, graph)
        {
            this.barcodeZone = barcodeZone;
            this.barcodeZoneDef = barcodeZoneDef;
        }

        public BarcodeZone BarcodeZone
        {
            get { return barcodeZone; }
        }

        public BarcodeZoneDef BarcodeZoneDef
        {
            get { return barcodeZoneDef; }
        }

        protected override NodeType GetNodeType()
        {
            // Looked up by the name "BarcodeZone" on each call, so it relies on the model's type
            // defining a node type of that name.
            return this.Graph.Model.Type.GetNodeType("BarcodeZone");
        }
    }
}
