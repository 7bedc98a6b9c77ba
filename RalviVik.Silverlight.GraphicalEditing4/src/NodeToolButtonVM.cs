using System.Windows;
// Written after the NodeToolButtonVM of RalviVik.Silverlight.GraphicalEditing (007), which fits the
// ElementToolButtonVM and NodeToolDefinition of this library member for member.

namespace RalviVik.Silverlight.GraphicalEditing4
{
	/// <summary>
	/// Defines data for a NodeToolButton. Allows two different modes of use: 
	/// a) Place the concrete NodeType by click of button
	/// b) Draw NodeType on graph and place it by click of button
	/// </summary>

	public class NodeToolButtonVM : ElementToolButtonVM
	{
		/// <summary>
		/// Set once from the tool definition and read-only afterwards.
		/// </summary>
		private NodeCreationMode nodeCreationMode;

		#region Constructors

        public NodeToolButtonVM(EditorToolsVM container, NodeToolDefinition toolDef)
        {
			EditorToolsVM = container;
			Definition = toolDef;
			IconSource = toolDef.IconSource;
			ElementTypeKey = toolDef.ElementTypeKey;	
			// The creation mode is copied from the definition, so later changes to the definition
			// do not reach this button.
			this.nodeCreationMode = toolDef.NodeCreationMode;
        }
		#endregion


		public NodeCreationMode NodeCreationMode { get { return this.nodeCreationMode;  } } 
	}
}
