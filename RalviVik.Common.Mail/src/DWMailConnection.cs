/*
 * Base of every connection; its Type is what DWMailFactory switches on, and the parameterless
 * constructor leaves it at the enum's default.
 */
namespace RalviVik.Common.Mail
{
    public abstract class DWMailConnection
    {
        public DWMailConnection()
        {
        }
        public DWMailConnection(ConnectionType type)
        {
            this.Type = type;
        }
        public ConnectionType Type { get; set; }
    }
}
