/*
 * Lists the kinds of action on a configuration, plus none for no action.
 */
namespace RalviVik.Desktop.SmartConnect.Common
{
    public enum ActionType
    {
        newconfigfromscr,
        
        editconfigfromscr,

        duplicateconfigfromscr,

        none
    }
}
