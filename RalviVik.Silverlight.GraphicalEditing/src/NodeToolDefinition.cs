namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// This class is used to tell the editor that it should display a Node-Tool. This definition is used by the 
    /// <see cref="RalviVik.Silverlight.GraphicalEditing.EditorToolsDefinition"/> class to configure the editor tools.
    /// </summary>
	public class NodeToolDefinition : ElementToolDefinition
	{
		private NodeCreationMode nodeCreationMode;

		/// <summary>
		/// Always uses ToolType.AddNode, and EditorToolsVM casts such definitions to this class.
		/// The creation mode is fixed here and has no setter.
		/// </summary>
		public NodeToolDefinition(string elementTypeKey, NodeCreationMode creationMode) : base(elementTypeKey, ToolType.AddNode) 
		{
			this.nodeCreationMode = creationMode;
		}

		public NodeToolDefinition(string elementTypeKey, NodeCreationMode creationMode, string iconSource)
			: this(elementTypeKey, creationMode)
		{
			this.IconSource = iconSource;
		}

		public NodeCreationMode NodeCreationMode
		{
			get { return nodeCreationMode; }
		}
	}
}
