/*
 * Empty data contract; having no members, only its type carries meaning.
 */
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract.Faults
{
    [DataContract]
    public class CredentialsInvalid
    {
    }
}
