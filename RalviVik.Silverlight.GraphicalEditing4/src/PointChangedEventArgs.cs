/*
 * Immutable event data carrying a point's value before and after a change. Both values are set
 * once in the constructor.
 */
using System;
using System.Windows;


namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class PointChangedEventArgs : EventArgs
    {
        private Point oldPoint;
        private Point newPoint;


        public PointChangedEventArgs(Point oldPoint, Point newPoint)
        {
            this.oldPoint = oldPoint;
            this.newPoint = newPoint;
        }


        public Point OldPoint
        {
            get { return oldPoint; }
        }

        public Point NewPoint
        {
            get { return newPoint; }
        }

    }


}
