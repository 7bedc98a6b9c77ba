/*
 * Shows a text meta zone as a graph node labelled with the zone's text. It keeps a typed reference
 * to the zone and resolves its node type by the name "MetaTextZone".
 */
namespace RalviVik.Printer.Configurator.Model
{
    #region References

    using RalviVik.Jobs.Config;
    using RalviVik.Printer.Configurator.Infrastructure.Modes;
    using RalviVik.Silverlight.GraphicalEditing4;

    #endregion // References

    public class MetaTextZoneNode : MetaZoneNode
    {
        #region Fields

        private MetaTextZone metaTextZone;

        #endregion

        #region Constructors

        public MetaTextZoneNode(Mode mode,
            ProcessType parentProcessType,
            ProcessDef parentProcess,
            MetaTextZone metaTextZone,
            Graph graph)
            : base(mode, parentProcessType, parentProcess, metaTextZone, graph)
        {
            this.metaTextZone = metaTextZone;
        }

        #endregion //Constructors

        #region MetaZoneNode Overrides

        public MetaTextZone MetaTextZone
        {
            get
            {
                return metaTextZone;
            }
        }

        protected override NodeType GetNodeType()
        {
            return base.Graph.Model.Type.GetNodeType("MetaTextZone");
        }

        #endregion		// MetaZoneNode Overrides

        #region ZoneNode Overrides

        public override string Text
        {
            get
            {
                // The label is read from the base Zone's Text, not from the typed metaTextZone
                // field. A null text gives an empty label, and surrounding whitespace is trimmed,
                // so "  Total " is shown as "Total".
                string text = string.Empty;

                if (this.Zone.Text != null)
                    text = this.Zone.Text.Trim();

                return text;
            }
        }

        #endregion // ZoneNode Overrides
    }
}
