using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber
{
    public class GrabberZoneInfo
    {
        public SourceZoneDef SourceZoneDef { get; set; }

        /// <summary>
        /// Returns the separately held box, not Zone.BoundingBox, which may differ after the second
        /// constructor.
        /// </summary>
        public DWRectangle Rectangle { get { return realBoundingBox; } }

        public Zone Zone { get; set; }

        // DWRectangle internally holds the values (x,y,width,height) as Integers 
        // which translates to a rough estimation of the real word coordinates 
        // therefore we sadly need to keep that information separately...
        private readonly DWRectangle realBoundingBox;



        /// <summary>
        /// Uses the zone's own box, with its integer precision.
        /// </summary>
        public GrabberZoneInfo(SourceZoneDef sourceZoneDef, Zone zone)
        {
            SourceZoneDef = sourceZoneDef;
            Zone = zone;
            realBoundingBox = zone.BoundingBox;
        }

        /// <summary>
        /// Use this overload when more exact coordinates are known than the zone holds.
        /// </summary>
        public GrabberZoneInfo(SourceZoneDef sourceZoneDef, Zone zone, DWRectangle realBoundingBox)
        {
            SourceZoneDef = sourceZoneDef;
            Zone = zone;
            this.realBoundingBox = realBoundingBox;
        }
    }
}
