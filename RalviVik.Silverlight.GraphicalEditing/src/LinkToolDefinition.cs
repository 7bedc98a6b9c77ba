namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// This class is used to tell the editor that it should display a Link-Tool. This definition is used by the 
    /// <see cref="RalviVik.Silverlight.GraphicalEditing.EditorToolsDefinition"/> class to configure the editor tools.
    /// </summary>
	public class LinkToolDefinition : ElementToolDefinition
	{
		/// <summary>
		/// Always uses ToolType.AddLink. EditorToolsVM casts definitions of that type to this class
		/// to read ElementTypeKey.
		/// </summary>
		public LinkToolDefinition(string elementTypeKey) : base(elementTypeKey, ToolType.AddLink) { }
        public LinkToolDefinition(string elementTypeKey, string iconSource) : this(elementTypeKey) { this.IconSource = iconSource; }
	}
}
