/*
 * Plain argument object holding one settable Item value of any type.
 */
namespace RalviVik.Silverlight.Controls4
{
    public class ContextMenuClickedArgs
    {
        #region c'tor


        public ContextMenuClickedArgs()
        {

        }

        #endregion

        #region Item

        public object Item { get; set; }

        #endregion
    }
}
