/*
 * Radio-button base for editor toolbar buttons that turns a click into a tool change.
 * OnApplyTemplate hooks Click. The handler checks the clicked button's runtime type and publishes
 * a SetCurrentToolEvent, with the matching ToolType, through the shared EventService aggregator.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives; 
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ToolButton : RadioButton
	{
		public ToolButton()
		{
			DefaultStyleKey = typeof(ToolButton);
		}
		
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			AttachEventHandlers();
		}

		private EditorTools editorTools;
		

		public EditorTools EditorTools
		{
			get
			{
				return editorTools;
			}
			set
			{
				editorTools = value;
			}
		}

		private void AttachEventHandlers()
		{
			this.Click += new RoutedEventHandler(ToolButton_Click);
		}

		/// <summary>
		/// A button that matches none of the listed types, such as a plain ToolButton or
		/// FunctionToolButton, publishes nothing.
		/// </summary>
		private void ToolButton_Click(object sender, RoutedEventArgs e)
		{
			if( sender is ElementToolButton)
			{
				ElementToolButton b = sender as ElementToolButton;
				// Element buttons default to AddNode and switch to AddLink when IsLinkToolButton
				// is set; the ElementTypeKey travels with the event either way.
				ToolType type = ToolType.AddNode;
				if(b.IsLinkToolButton)
					type = ToolType.AddLink;

				EventService.Aggregator.GetEvent<SetCurrentToolEvent>().Publish(new SetCurrentToolEventArgs(type, b.ElementTypeKey));
			}
			else if(sender is SelectToolButton)
				EventService.Aggregator.GetEvent<SetCurrentToolEvent>().Publish(new SetCurrentToolEventArgs(ToolType.Select));
			else if(sender is ZoomInToolButton)
				EventService.Aggregator.GetEvent<SetCurrentToolEvent>().Publish(new SetCurrentToolEventArgs(ToolType.ZoomIn));
			else if (sender is ZoomOutToolButton)
				EventService.Aggregator.GetEvent<SetCurrentToolEvent>().Publish(new SetCurrentToolEventArgs(ToolType.ZoomOut));
			else if (sender is PanToolButton)
				EventService.Aggregator.GetEvent<SetCurrentToolEvent>().Publish(new SetCurrentToolEventArgs(ToolType.Pan));
			else if(sender is DeleteToolButton)
				EventService.Aggregator.GetEvent<SetCurrentToolEvent>().Publish(new SetCurrentToolEventArgs(ToolType.Delete));
		}

		private void ToolButton_Unchecked(object sender, RoutedEventArgs e)
		{
		}

	}
}
