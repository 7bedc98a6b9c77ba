/*
 * An exception type adding no members to System.Exception; each constructor forwards its arguments
 * unchanged to the matching base constructor.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.Exceptions
{
    public class DuplicateConfigurationsException : System.Exception
    {
        public DuplicateConfigurationsException()
            : base()
        {
        }

        public DuplicateConfigurationsException(string msg) : base(msg)
        {
        }

        /// <summary>
        /// Use this overload to keep a caught exception as InnerException when wrapping it.
        /// </summary>
        public DuplicateConfigurationsException(string msg, System.Exception innerException) : base(msg, innerException)
        {
        }
    }
}
