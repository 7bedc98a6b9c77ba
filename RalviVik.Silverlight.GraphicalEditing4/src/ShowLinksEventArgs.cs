/*
 * Carries no data, so only the type of an instance conveys anything.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class ShowLinksEventArgs
    {
        public ShowLinksEventArgs()
        {
        }
    }
}
