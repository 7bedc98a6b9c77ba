/*
 * Builds the tool palette's view model from the model type's EditorToolsDefinition and tracks the
 * current tool and, for element tools, the current element type key. The constructor first creates
 * one button view model per tool definition and adds it to Buttons and to either the function list
 * or the element list. It then subscribes OnSetCurrentTool to SetCurrentToolEvent on the shared
 * event aggregator. OnSetCurrentTool turns each event into a CurrentToolType change and, for
 * AddNode and AddLink, also updates CurrentElementToolTypeKey and the cached element type. The
 * CurrentToolType setter clears the key and the cached type whenever a non-element tool becomes
 * current.
 */
using System.Collections.Generic;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class EditorToolsVM : VM
	{
		ModelVM modelVM;

		ToolType currentToolType;

		EditorToolsDefinition definition;

		/// <summary>
		/// OnSetCurrentTool sets this only for AddNode and AddLink events, and the CurrentToolType
		/// setter resets it to null for other tools. BuildFromDefinition never sets it.
		/// </summary>
		ElementType currentElementType;
		string currentElementToolTypeKey;

		SelectToolButtonVM selectToolButtonVM;
		PanToolButtonVM panToolButtonVM;
		ZoomInToolButtonVM zoomInToolButtonVM;
		ZoomOutToolButtonVM zoomOutToolButtonVM;
		DeleteToolButtonVM deleteToolButtonVM;
		List<ElementToolButtonVM> elementToolButtonsVM;
		List<FunctionToolButtonVM> functionToolButtonsVM;

		/// <summary>
		/// Holds every button in definition order, whatever its kind. The function and element
		/// lists each hold a subset of these.
		/// </summary>
		System.Collections.ObjectModel.ObservableCollection<ToolButtonVM> buttons;

		public EditorToolsVM(ModelVM modelVM)
		{
			this.modelVM = modelVM;
			this.elementToolButtonsVM = new List<ElementToolButtonVM>();
			this.functionToolButtonsVM = new List<FunctionToolButtonVM>();
			this.buttons = new System.Collections.ObjectModel.ObservableCollection<ToolButtonVM>();

			// Requires ModelType.TypeDefinition.EditorToolsDef to be set. Buttons are built before
			// the event subscription, so no event reaches OnSetCurrentTool during construction.
			this.BuildFromDefinition(modelVM.ModelType.TypeDefinition.EditorToolsDef);

			this.RegisterEvents();
		}

		private void BuildFromDefinition(EditorToolsDefinition definition)
		{
			this.definition = definition;

			// If two definitions share a function tool type, the later one replaces the stored
			// field for that type, but both buttons remain in Buttons and FunctionToolButtonsVM.
			foreach (ToolDefinition toolDef in definition.ToolDefs)
			{
				switch (toolDef.ToolType)
				{
					case ToolType.Select:
						this.selectToolButtonVM = new SelectToolButtonVM(this, toolDef);
						this.functionToolButtonsVM.Add(this.selectToolButtonVM);
						this.buttons.Add(this.selectToolButtonVM);
						// IsChecked raises no change notification, so this only sets the button's
						// starting state.
						selectToolButtonVM.IsChecked = (definition.InitialToolType == ToolType.Select);
						break;
					case ToolType.Pan:
						this.panToolButtonVM = new PanToolButtonVM(this, toolDef);
						this.functionToolButtonsVM.Add(this.panToolButtonVM);
						this.buttons.Add(this.panToolButtonVM);
						panToolButtonVM.IsChecked = (definition.InitialToolType == ToolType.Pan);
						break;
					case ToolType.ZoomIn:
						this.zoomInToolButtonVM = new ZoomInToolButtonVM(this, toolDef);
						this.functionToolButtonsVM.Add(this.zoomInToolButtonVM);
						this.buttons.Add(this.zoomInToolButtonVM);
						zoomInToolButtonVM.IsChecked = (definition.InitialToolType == ToolType.ZoomIn);
						break;
					case ToolType.ZoomOut:
						this.zoomOutToolButtonVM = new ZoomOutToolButtonVM(this, toolDef);
						this.functionToolButtonsVM.Add(this.zoomOutToolButtonVM);
						this.buttons.Add(this.zoomOutToolButtonVM);
						zoomOutToolButtonVM.IsChecked = (definition.InitialToolType == ToolType.ZoomOut);
						break;
					case ToolType.Delete:
						this.deleteToolButtonVM = new DeleteToolButtonVM(this, toolDef);
						this.functionToolButtonsVM.Add(this.deleteToolButtonVM);
						this.buttons.Add(this.deleteToolButtonVM);
						deleteToolButtonVM.IsChecked = (definition.InitialToolType == ToolType.Delete);
						break;
					case ToolType.AddNode:
						// An AddNode definition must be a NodeToolDefinition, because the key
						// comparison below reads ElementTypeKey from the result of this cast.
						NodeToolDefinition nodeToolDef = toolDef as NodeToolDefinition;
						NodeToolButtonVM nodeToolButtonVM = new NodeToolButtonVM(this, nodeToolDef);
						this.buttons.Add(nodeToolButtonVM);
						this.elementToolButtonsVM.Add(nodeToolButtonVM);
						// Several node buttons can exist. Only the one whose key equals
						// DefaultElementToolTypeKey starts checked, and none does unless the start
						// tool is AddNode.
						nodeToolButtonVM.IsChecked = (definition.InitialToolType == ToolType.AddNode && definition.DefaultElementToolTypeKey == nodeToolDef.ElementTypeKey);
						break;
					case ToolType.AddLink:
						// As with nodes, an AddLink definition must be a LinkToolDefinition for
						// the key read below to work.
						LinkToolDefinition linkToolDef = toolDef as LinkToolDefinition;
						LinkToolButtonVM linkToolButtonVM = new LinkToolButtonVM(this, linkToolDef);
						this.buttons.Add(linkToolButtonVM);
						this.elementToolButtonsVM.Add(linkToolButtonVM);
						linkToolButtonVM.IsChecked = (definition.InitialToolType == ToolType.AddLink && definition.DefaultElementToolTypeKey == linkToolDef.ElementTypeKey);
						break;
				}
			}

			// The setter ignores a value equal to the field's current value, so no notification is
			// raised when the initial tool equals the field's default. An AddNode or AddLink start
			// applies the default key. The element type stays null, so the first OnSetCurrentTool
			// for that key still counts as a change.
			this.CurrentToolType = definition.InitialToolType;
			// A null or empty default key leaves CurrentElementToolTypeKey at its initial null.
			if ((this.CurrentToolType == ToolType.AddNode || this.CurrentToolType == ToolType.AddLink) && !string.IsNullOrEmpty(definition.DefaultElementToolTypeKey))
			{
				this.CurrentElementToolTypeKey = definition.DefaultElementToolTypeKey;
			}
		}

		private void RegisterEvents()
		{
			// From here on, every SetCurrentToolEvent published through the shared aggregator is
			// routed to OnSetCurrentTool.
			RalviVik.Silverlight.Common.EventService.Aggregator.GetEvent<SetCurrentToolEvent>().Subscribe(OnSetCurrentTool);
		}

		/// <summary>
		/// Function tools and None are always applied. An element tool is applied only if its key
		/// resolves in the current graph's type to an element type other than the cached one.
		/// </summary>
		public void OnSetCurrentTool(SetCurrentToolEventArgs e)
		{
			switch (e.ToolType)
			{
				case ToolType.Select:
					CurrentToolType = ToolType.Select;
					break;
				case ToolType.Pan:
					CurrentToolType = ToolType.Pan;
					break;
				case ToolType.ZoomIn:
					CurrentToolType = ToolType.ZoomIn;
					break;
				case ToolType.ZoomOut:
					CurrentToolType = ToolType.ZoomOut;
					break;
				case ToolType.Delete:
					CurrentToolType = ToolType.Delete;
					break;
				case ToolType.AddNode:
					// The lookup uses the current graph's GraphType, so a key unknown to that
					// graph is ignored. Example: the tool is AddNode with type A cached. An event
					// for A changes nothing. An event for B sets the key, leaves the tool
					// unchanged because the setter sees no change, and caches B.
					ElementType newElementType = this.ModelVM.CurrentGraph.GraphType.GetElementType(e.ElementTypeKey);
					if (newElementType != null && newElementType != this.currentElementType)
					{
						// The key is set before the tool type, so listeners of CurrentToolType
						// already see the new key. The cached type is assigned last, so
						// CurrentElementType still returns the previous type during both
						// notifications.
						this.CurrentElementToolTypeKey = e.ElementTypeKey;
						this.CurrentToolType = ToolType.AddNode;
						this.currentElementType = newElementType;
					}
					break;
				case ToolType.AddLink:
					// newElementType was declared in the AddNode section. All switch sections
					// share one scope, so the variable is reused here.
					newElementType = this.ModelVM.CurrentGraph.GraphType.GetElementType(e.ElementTypeKey);
					if (newElementType != null && newElementType != this.currentElementType)
					{
						this.CurrentElementToolTypeKey = e.ElementTypeKey;
						this.CurrentToolType = ToolType.AddLink;
						this.currentElementType = newElementType;
					}
					break;
				case ToolType.None:
					this.CurrentToolType = ToolType.None;
					// Clearing the key here also covers the case where the tool was already None
					// and the setter skipped its own clearing.
					this.CurrentElementToolTypeKey = string.Empty;
					break;
			}
		}

		/// <summary>
		/// Searches ElementToolButtonsVM linearly and returns the first button whose key matches by
		/// ordinal string equality, or null if none does.
		/// </summary>
		internal ElementToolButtonVM FindElementToolButtonVM(string elementTypeKey)
		{
			ElementToolButtonVM elementBtn = null;

			foreach (ElementToolButtonVM btn in ElementToolButtonsVM)
			{
				if (btn.ElementTypeKey == elementTypeKey)
				{
					elementBtn = btn;
					break;
				}
			}

			return elementBtn;
		}

		public ModelVM ModelVM { get { return this.modelVM; } }

		public ElementType CurrentElementType { get { return this.currentElementType; } }
		public string CurrentElementToolTypeKey
		{
			get { return this.currentElementToolTypeKey; }
			set 
			{
				// Null and empty strings count as different, so switching between them still
				// raises a notification.
				if (this.currentElementToolTypeKey != value)
				{
					this.currentElementToolTypeKey = value;
					RaisePropertyChanged("CurrentElementToolTypeKey");
				}
			}
		}

		public ToolType CurrentToolType
		{
			get { return this.currentToolType; }
			set
			{ 
				if (value != this.currentToolType)
				{
					this.currentToolType = value;
					// Leaving the element tools empties the key, which raises its own notification
					// first, and drops the cached type. After that, the next AddNode or AddLink
					// event with any resolvable key is accepted. Switching between AddNode and
					// AddLink keeps both the key and the cached type.
					if (value != ToolType.AddNode && value != ToolType.AddLink)
					{
						CurrentElementToolTypeKey = string.Empty;
						this.currentElementType = null;
					}
					// This is raised after the clearing above, so listeners see a key that already
					// matches the new tool.
					this.RaisePropertyChanged("CurrentToolType");
				}
			}
		}

		/// <summary>
		/// Each of these is null when the definition lists no tool of that type.
		/// </summary>
		public SelectToolButtonVM SelectToolButtonVM { get { return this.selectToolButtonVM; } }
		public PanToolButtonVM PanToolButtonVM { get { return this.panToolButtonVM; } }
		public ZoomInToolButtonVM ZoomInToolButtonVM { get { return this.zoomInToolButtonVM; } }
		public ZoomOutToolButtonVM ZoomOutToolButtonVM { get { return this.zoomOutToolButtonVM; } }
		public DeleteToolButtonVM DeleteToolButtonVM { get { return this.deleteToolButtonVM; } }
		public List<ElementToolButtonVM> ElementToolButtonsVM { get { return this.elementToolButtonsVM; } }
		public List<FunctionToolButtonVM> FunctionToolButtonsVM { get { return this.functionToolButtonsVM; } }
		public System.Collections.ObjectModel.ObservableCollection<ToolButtonVM> Buttons { get { return this.buttons; } }
	}
}
