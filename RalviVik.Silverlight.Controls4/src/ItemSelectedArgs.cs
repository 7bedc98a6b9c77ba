/*
 * Carries the selected object for the item selection events; it holds no other state.
 */
namespace RalviVik.Silverlight.Controls4
{
    public class ItemSelectedArgs
    {
        public object SelectedObject { get; set; }
    }
}
