/*
 * Read-only snapshot of a viewport rectangle together with the horizontal scrollbar's height and
 * the vertical scrollbar's width. All three are fixed by the constructor and only exposed through
 * getters.
 */
using System.Windows;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class ViewPortInfo
    {
        private Rect viewPortRect;

        private double horizontalScrollbarHeight;

        private double verticalScrollbarWidth;


        public ViewPortInfo(Rect viewPortRect, double horizontalScrollbarHeight, double verticalScrollbarWidth)
        {
            this.viewPortRect = viewPortRect;
            this.horizontalScrollbarHeight = horizontalScrollbarHeight;
            this.verticalScrollbarWidth = verticalScrollbarWidth;
        }

        public Rect ViewPortRect
        {
            get { return viewPortRect; }
        }

        public double HorizontalScrollbarHeight
        {
            get { return horizontalScrollbarHeight; }
        }

        public double VerticalScrollbarWidth
        {
            get { return verticalScrollbarWidth; }
        }
    }
}
