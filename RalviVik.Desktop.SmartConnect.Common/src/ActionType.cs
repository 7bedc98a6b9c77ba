/*
 * Enumerates action kinds in one enum; lowercase none and capitalised None are distinct members
 * with different values.
 */
using System.Xml.Serialization;

namespace RalviVik.Desktop.SmartConnect.Common
{
    public enum ActionType
    {
         newconfigfromscr
         ,editconfigfromscr
         ,duplicateconfigfromscr
         ,none
         // The configurator's (009) start actions.
         ,CaptureAndImport
         ,Open
         ,StartPage
         ,None
    }
}
