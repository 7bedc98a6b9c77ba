/*
 * Holds the display state of one editor tool button: its owning tool set, tool definition, icon,
 * checked and enabled flags, and tooltip strings. The two-argument constructor copies the icon
 * source from the definition and starts the button enabled. The parameterless constructor leaves
 * every field at its default, so IsEnabled is false. Only IsEnabled raises its own change
 * notification; IsChecked and TooltipText reach the view only when RaiseAllPropertiesChanged is
 * called after they are set.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
	public class ToolButtonVM : VM
	{
		public ToolButtonVM()
		{
		}
		
		public ToolButtonVM(EditorToolsVM container, ToolDefinition toolDef)
		{
			editorToolsVM = container;
			definition = toolDef;
			iconSource = toolDef.IconSource;
			isEnabled = true;
		}

		/// <summary>
		/// TooltipTitle and IconSource are not re-raised here, so changes to them after binding are
		/// not announced.
		/// </summary>
		public virtual void RaiseAllPropertiesChanged()
		{
			RaisePropertyChanged("IsChecked");
			RaisePropertyChanged("IsEnabled");
			RaisePropertyChanged("TooltipText");
		}

		private EditorToolsVM editorToolsVM;

		public EditorToolsVM EditorToolsVM
		{
			get
			{
				return editorToolsVM;
			}
			set
			{
				editorToolsVM = value;
			}
		}

		private ToolDefinition definition;

		public ToolDefinition Definition
		{
			get
			{
				return definition;
			}
			set
			{
				definition = value;
			}
		}
		
		private bool isChecked;

		public bool IsChecked
		{
			get
			{
				return isChecked;
			}
			set
			{
				isChecked = value;
			}
		}

		private bool isEnabled;

		public bool IsEnabled
		{
			get
			{
				return isEnabled;
			}
			set
			{
				// Raises a change even when the value is unchanged.
				isEnabled = value;
				
				RaisePropertyChanged("IsEnabled");
			}
		}

		private string iconSource;

		public string IconSource
		{
			get
			{
				return iconSource;
			}
			set
			{
				iconSource = value;
			}
		}
		
		private string tooltipTitle;

		public string TooltipTitle
		{
			get
			{
				return tooltipTitle;
			}
			set
			{
				tooltipTitle = value;
			}
		}
		
		private string tooltipText;
		
		public string TooltipText
		{
			get
			{
				return tooltipText;
			}
			set
			{
				tooltipText = value;
			}
		}
	}
}
