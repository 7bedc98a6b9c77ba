/*
 * Immutable event data for a move: a starting canvas position and a mouse offset, fixed at
 * construction and exposed through read-only properties.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class MoveEventArgs : EventArgs
    {
        /// <summary>
        /// The canvas position when the move began, set only by the constructor.
        /// </summary>
        private double startCanvasLeft;
        private double startCanvasTop;
        /// <summary>
        /// Mouse offsets kept apart from the start position; the class itself computes no resulting
        /// position.
        /// </summary>
        private double mouseDeltaX;
        private double mouseDeltaY;

        /// <summary>
        /// Arguments are stored as given, with no range or sign check.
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
            get
            {
                return startCanvasLeft;
            }
        }

        public double StartCanvasTop
        {
            get
            {
                return startCanvasTop;
            }
        }

        public double MouseDeltaX
        {
            get
            {
                return mouseDeltaX;
            }
        }

        public double MouseDeltaY
        {
            get
            {
                return mouseDeltaY;
            }
        }
    }
}
