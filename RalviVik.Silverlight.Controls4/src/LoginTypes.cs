using System.ComponentModel;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Specifies different login types are used on common windows control, providing UI and functionality for RalviVik login/logout
    /// </summary>
    [System.Flags]
    public enum LoginTypes
    {
        /// <summary>
        /// The no
        /// </summary>
        None = 0,
        /// <summary>
        /// Flag values are powers of two so several login types can be combined; None is zero and
        /// combines with nothing. Each Description holds a localization resource key rather than
        /// display text.
        /// </summary>
        [Description ("RalviVik_Silverlight_Controls_LoginTypes_RalviVik")]
        RalviVik = 0x01,
        /// <summary>
        /// The windows
        /// </summary>
        [Description ("RalviVik_Silverlight_Controls_LoginTypes_Windows")]
        Windows = 0x02,
        /// <summary>
        /// The guest
        /// </summary>
        [Description ("RalviVik_Silverlight_Controls_LoginTypes_Guest")]
        Guest = 0x04
    }
}
