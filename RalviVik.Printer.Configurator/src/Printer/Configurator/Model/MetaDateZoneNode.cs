/*
 * Shows a date meta zone as a graph node labelled with the zone's date. It keeps a typed reference
 * to the zone next to the one handed to MetaZoneNode and resolves its node type by the name
 * "MetaDateZone".
 */
namespace RalviVik.Printer.Configurator.Model
{
    #region References

    using RalviVik.Jobs.Config;
    using RalviVik.Printer.Configurator.Infrastructure.Modes;
    using RalviVik.Silverlight.GraphicalEditing4;
    #endregion // References

    public class MetaDateZoneNode : MetaZoneNode
    {
        #region Fields

        private MetaDateZone metaDateZone;

        #endregion

        #region Constructors

        public MetaDateZoneNode(
            Mode mode,
            ProcessType parentProcessType,
            ProcessDef parentProcess,
            MetaDateZone metaDateZone,
            Graph graph)
            : base(mode, parentProcessType, parentProcess, metaDateZone, graph)
        {
            this.metaDateZone = metaDateZone;
        }

        #endregion //Constructors

        #region MetaZoneNode Overrides

        public MetaDateZone MetaDateZone
        {
            get
            {
                return metaDateZone;
            }
        }

        protected override NodeType GetNodeType()
        {
            return base.Graph.Model.Type.GetNodeType("MetaDateZone");
        }

        #endregion    // MetaZoneNode Overrides

        #region ZoneNode Overrides

        public override string Text
        {
            get
            {
                // The DateSpecified flag gates the value. When it is false the node shows an empty
                // label instead of whatever Date holds. Otherwise the date is printed in the
                // current culture's short date pattern.
                if (this.MetaDateZone.DateSpecified)
                    return this.MetaDateZone.Date.ToShortDateString();
                else
                    return string.Empty;
            }
        }

        #endregion // ZoneNode Overrides
    }
}
