/*
 * Node creation request extended with a list of failure messages; it is also the payload of
 * RunNodeCreationCancelledAnimation.
 */
using Microsoft.Practices.Prism.Events;
using System.Windows;
using System.Collections.Generic;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class NodeCreationFailedEventArgs : CreateNodeEventArgs
	{
		private List<string> messages;

		public NodeCreationFailedEventArgs(GraphVM targetGraphVM, NodeType nodeType,
			double canvasLeft, double canvasTop, double width, double height, double originLeft, double originTop,
			NodeCreationMode creationMode, NodeCreationAnimationType createAnimation, List<string> messages)
			: base(targetGraphVM, nodeType, canvasLeft, canvasTop, width, height, originLeft, originTop, 
			creationMode, createAnimation)
		{
			// The caller's list is kept by reference, so later changes to that list show through
			// Messages.
			this.messages = messages;
		}

		/// <summary>
		/// Copies a request field by field and splits CreationOrigin back into X and Y. Cancel and
		/// CancelMessage are not carried over, so the copy starts uncancelled with no message.
		/// </summary>
		public NodeCreationFailedEventArgs(CreateNodeEventArgs e, List<string> messages) :
			this(e.TargetGraphVM, e.NodeType, e.CanvasLeft, e.CanvasTop, e.Width, e.Height, e.CreationOrigin.X, e.CreationOrigin.Y,
				e.CreationMode, e.CreationAnimation, messages)
		{
		}

		public List<string> Messages
		{
			get { return this.messages; }
		}
	}
}
