/*
 * Extends MoveEventArgs with the grabbed resize direction and the element's width and height at
 * the start of the resize, alongside the inherited start position and mouse deltas.
 */
using System;
using System.Windows;

namespace RalviVik.Silverlight.GraphicalEditing
{
    public class ResizeEventArgs : MoveEventArgs {
        /// <summary>
        /// The field defaults here (NorthWest, 0, 0) are always overwritten by the only
        /// constructor, but the setters can change them afterwards.
        /// </summary>
        private ResizeDirection direction = ResizeDirection.NorthWest;
        public ResizeDirection Direction {
            get { return direction; }
            set { direction = value; }
        }

        private Double startWidth = 0;
        public Double StartWidth {
            get { return startWidth; }
            set { startWidth = value; }
        }

        private Double startHeight = 0;
        public Double StartHeight {
            get { return startHeight; }
            set { startHeight = value; }
        }

        #region constructors
        public ResizeEventArgs(Double startCanvasLeft, Double startCanvasTop, Double startWidth, Double startHeight, Double mouseDeltaX, Double mouseDeltaY, ResizeDirection direction)
            : base(startCanvasLeft,startCanvasTop, mouseDeltaX, mouseDeltaY)
        {
            this.direction = direction;
            this.startWidth = startWidth;
            this.startHeight = startHeight;
        }
        #endregion
    }
}
