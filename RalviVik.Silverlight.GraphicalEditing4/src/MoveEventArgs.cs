/*
 * Holds four doubles for a move: the starting canvas left and top, and the mouse delta on each
 * axis. Only the constructor sets them, and the properties just read them back.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class MoveEventArgs : EventArgs
    {
        private double startCanvasLeft;
        private double startCanvasTop;
        private double mouseDeltaX;
        private double mouseDeltaY;

        /// <summary>
        /// The four values map one-to-one onto the fields; since all are doubles, swapping two
        /// arguments still compiles.
        /// </summary>
        public MoveEventArgs(double startCanvasLeft, double startCanvasTop, double mouseDeltaX, double mouseDeltaY)
        {
            this.startCanvasLeft = startCanvasLeft;
            this.startCanvasTop = startCanvasTop;
            this.mouseDeltaX = mouseDeltaX;
            this.mouseDeltaY = mouseDeltaY;
        }

        public double StartCanvasLeft
        {
            get { return startCanvasLeft; }
        }


        public double StartCanvasTop
        {
            get { return startCanvasTop; }
        }


        public double MouseDeltaX
        {
            get { return mouseDeltaX; }
        }


        public double MouseDeltaY
        {
            get { return mouseDeltaY; }
        }
    }
}
