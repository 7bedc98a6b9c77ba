/*
 * Records a move from one index to another as a pair that cannot change after construction; the
 * constructor stores both values without checking their range or sign.
 */
namespace RalviVik.Jobs.Config.Extensions
{
    public class MoveItem
    {
        private int oldItemIndex;
        private int newItemIndex;

        public MoveItem(int oldIndex, int newIndex)
        {
            this.oldItemIndex = oldIndex;
            this.newItemIndex = newIndex;
        }

        public int OldItemIndex
        {
            get
            {
                return oldItemIndex;
            }
        }

        public int NewItemIndex
        {
            get
            {
                return newItemIndex;
            }
        }
    }
}
