/*
 * Event data carrying a point's value before and after a change; both values are set once in the
 * constructor and exposed through read-only properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class PointChangedEventArgs : EventArgs
    {
        private Point oldPoint;
        public Point OldPoint
        {
            get { return oldPoint; }
        }

        private Point newPoint;
        public Point NewPoint
        {
            get { return newPoint; }
        }

        #region constructors
        public PointChangedEventArgs(Point oldPoint, Point newPoint)
        {
            this.oldPoint = oldPoint;
            this.newPoint = newPoint;
        }
        #endregion
    }
}
