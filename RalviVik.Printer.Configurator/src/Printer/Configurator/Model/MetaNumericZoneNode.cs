/*
 * Shows a numeric meta zone as a graph node labelled with the zone's number. It holds a typed
 * reference to the zone beside the base one and resolves its node type by the name
 * "MetaNumericZone".
 */
namespace RalviVik.Printer.Configurator.Model
{
    #region References

    using RalviVik.Jobs.Config;
    using RalviVik.Printer.Configurator.Infrastructure.Modes;
    using RalviVik.Silverlight.GraphicalEditing4;

    #endregion // References

    public class MetaNumericZoneNode : MetaZoneNode
    {
        #region Fields

        private MetaNumericZone metaNumericZone;

        #endregion

        #region Constructors

        public MetaNumericZoneNode(
            Mode mode,
            ProcessType parentProcessType,
            ProcessDef parentProcess,
            MetaNumericZone metaNumericZone,
            Graph graph)
            : base(mode, parentProcessType, parentProcess, metaNumericZone, graph)
        {
            this.metaNumericZone = metaNumericZone;
        }

        #endregion //Constructors

        #region MetaZoneNode Overrides

        public MetaNumericZone MetaNumericZone
        {
            get
            {
                return metaNumericZone;
            }
        }

        protected override NodeType GetNodeType()
        {
            return base.Graph.Model.Type.GetNodeType("MetaNumericZone");
        }

        #endregion	// MetaZoneNode Overrides

        #region ZoneNode Overrides

        public override string Text
        {
            get
            {
                // Only a specified number is shown; otherwise the label is empty. The "F2" format
                // prints exactly two decimals with the current culture's separator, so 3.14159
                // becomes "3.14" and 7 becomes "7.00".
                if (this.MetaNumericZone.NumberSpecified)
                    return this.MetaNumericZone.Number.ToString("F2");
                else
                    return string.Empty;
            }
        }

        #endregion // ZoneNode Overrides
    }
}
