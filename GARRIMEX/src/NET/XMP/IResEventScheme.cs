namespace GARRIMEX.NET.XMP
{
    /// <summary>
    /// One entry in the xmpMM history.
    /// </summary>
    public interface IResEventScheme : IScheme	// Resource Event Schema, stEvt namespace, see - see XMP Specification Part 2
    {
        string	action			// converted	copied	created	edited	filtered	formatted	printed	 etc.( 2.3.4.2)
        {
            set; get;
        }
        /// <summary>
        /// The same instanceID is used across the container, or a new xmp.iid is given to each
        /// event.
        /// </summary>
        string instanceID		// {"ResourceEvents" - instanceID UUID (generated for container)}or{"xmp.iid:" - instanceID UUID - generated for EVERY event
        {
            set; get;
        }
        string parameters		// vary by action
        {
            set; get;
        }
        string softwareAgent	// sent or changed the resource section 2.3.4.3)
        {
            set; get;
        }
        string when				// fully specified date/time
        {
            set; get;
        }
    }
}
