/*
 * Describes one palette tool by its ToolType and an optional icon source. ElementToolDefinition
 * adds the element type key used by AddNode and AddLink tools.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ToolDefinition
	{
		ToolType toolType;
		string iconSource;

		public ToolDefinition(ToolType type)
		{
			this.toolType = type;
		}

		public ToolDefinition(ToolType type, string iconSource) : this(type)
		{
			this.iconSource = iconSource;
		}

		/// <summary>
		/// ToolType is fixed at construction, and EditorToolsVM switches on it to choose which
		/// button view model to create.
		/// </summary>
		public ToolType ToolType { get { return toolType; } }
		public string IconSource { get { return iconSource; } set { iconSource = value; } }
	}

	public abstract class ElementToolDefinition : ToolDefinition
	{
		private string elementTypeKey;

		/// <summary>
		/// This constructor takes no icon. Subclasses set IconSource through its property
		/// afterwards.
		/// </summary>
		public ElementToolDefinition(string elementTypeKey, ToolType toolType) : base(toolType)
		{
			this.elementTypeKey = elementTypeKey;
		}

		public string ElementTypeKey { get { return elementTypeKey; } }
	}
}
