/*
 * Declares two button kinds for an app view: Nothing and DropDownButton.
 */
namespace RalviVik.Silverlight.SCConfigurator
{
    public enum AppViewButtonType
    {
        Nothing,
        DropDownButton
    }
}
