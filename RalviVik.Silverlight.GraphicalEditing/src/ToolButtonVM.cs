/*
 * View model bases for tool buttons. VM makes the inherited OnPropertyChanged public as
 * RaisePropertyChanged. ToolButtonVM carries the owning EditorToolsVM, its ToolDefinition, an icon
 * copied from that definition, a checked flag and tooltip text. Only IsEnabled raises a change
 * notification, and it does so on every assignment, even when the value is unchanged.
 */
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public abstract class VM : NotifyPropertyChanged
	{
		public void RaisePropertyChanged(string property)
		{
			OnPropertyChanged(property);
		}
	}

	public class ToolButtonVM : VM
	{
		private EditorToolsVM editorToolsVM;
		private ToolDefinition definition;
		private bool isChecked = false;
		private bool isEnabled;
		private string iconSource;

		private string tooltipTitle = null;
		private string tooltipText = null;

		/// <summary>
		/// With this constructor the container and definition stay null until set through their
		/// properties. ElementToolButtonVM needs EditorToolsVM set before a key is assigned.
		/// </summary>
		public ToolButtonVM() {}

		public ToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
		{
			this.editorToolsVM = container;

			this.definition = toolDef;
			// toolDef must be non-null. The icon is read once, so a later reassignment of
			// toolDef.IconSource does not reach this button.
			this.iconSource = toolDef.IconSource;
		}

		public EditorToolsVM EditorToolsVM { get { return this.editorToolsVM; } set { editorToolsVM = value; } }
		public ToolDefinition Definition { get { return this.definition; } set {definition = value;}}

		/// <summary>
		/// In the code shown, only EditorToolsVM sets this, while it builds buttons.
		/// </summary>
		public bool IsChecked { get { return this.isChecked; } set { isChecked = value; } }

		public bool IsEnabled
		{
			get { return isEnabled; }
			set
			{
				isEnabled = value;
				RaisePropertyChanged("IsEnabled");
			}
		}

		public string IconSource { get { return this.iconSource; } set { this.iconSource = value; } }

		public string TooltipTitle { get { return this.tooltipTitle; } set { this.tooltipTitle = value; } }
		public string TooltipText { get { return this.tooltipText; } set { this.tooltipText = value; } }
	}

	public class FunctionToolButtonVM : ToolButtonVM
	{
		public FunctionToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
			: base(container, toolDef)
		{
		}
	}

	public class DeleteToolButtonVM : FunctionToolButtonVM
	{
		public DeleteToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
			: base(container, toolDef)
		{
		}
	}
}
