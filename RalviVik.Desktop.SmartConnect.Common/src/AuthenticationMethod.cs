/*
 * Enumerates the two authentication methods, one of them Windows authentication.
 */
namespace RalviVik.Desktop.SmartConnect.Common
{
    public enum AuthenticationMethod
    {
        RalviVikAuthentication,

        WindowsAuthentication
    }
}
