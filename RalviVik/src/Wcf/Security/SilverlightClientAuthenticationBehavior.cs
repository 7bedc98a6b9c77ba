using RalviVik.Security;

namespace RalviVik.Wcf.Security
{
    /// <summary>
    /// WCF client endpoint authorization behavior for Silverlight 4 applications.
    /// </summary>
    public class SilverlightClientAuthenticationBehavior : ClientAuthenticationBehavior
    {
        /// <summary>
        /// Creates new instance of SilverlightClientAuthenticationBehavior.
        /// </summary>
        public SilverlightClientAuthenticationBehavior() : base(ErrorMode.SilverlightMode) { }
    }
}
