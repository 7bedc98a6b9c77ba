/*
 * Backs the elements panel of a graphical recognition editor. It mirrors the zones and anchors of
 * the current graph as wrapped element view models in WrappedElements, and exposes the selected
 * one through Element together with derived labels, visibility flags, anchor choices and operand
 * choices. Selection runs both ways: a graph SelectedElement change reaches SetSelectedElement
 * through currentGraph_PropertyChanged, and setting Element pushes the matching graph element
 * back, with lockSelection stopping the echo. Messenger messages swap the current graph or trigger
 * refreshes. Many notifications are queued on the dispatcher, some after a short sleep on a worker
 * thread, so bindings re-read values only after the current work has run.
 */
namespace RalviVik.Printer.Configurator.ViewModel
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Threading;
	using System.Windows;
	using System.Windows.Browser;
	using System.Windows.Controls;
	using System.Windows.Controls.Navigation;
	using System.Windows.Documents;
	using System.Windows.Ink;
	using System.Windows.Input;
	using System.Windows.Media.Animation;
	using System.Windows.Threading;

	using RalviVik.Jobs.Config;
	using RalviVik.Printer.Configurator.Infrastructure;
	using RalviVik.Printer.Configurator.Model;
	using RalviVik.Printer.Configurator.ViewModel.GraphicalEditor;
	using RalviVik.Printer.Configurator.Wrappers;
	using RalviVik.Silverlight.Common;
	using RalviVik.Silverlight.GraphicalEditing4;

	using GalaSoft.MvvmLight.Messaging;
	using RalviVik.WAFServices.DataContracts.Common;
	using Anchor = RalviVik.Jobs.Config.Anchor;

	public class ElementsPanelVM : VM
	{
		#region "Data"
		/// <summary>
		/// Names passed to RaisePropertyChanged; each string must equal the public property it
		/// refreshes, or the bound view keeps showing stale values.
		/// </summary>
		public const string IsAnchorEditablePropertyName = "IsAnchorEditable";
		public const string DisabledAnchorInfoVisibilityPropertyName = "DisabledAnchorInfoVisibility";
		public const string ElementPropertyPanelEnabledPropertyName = "ElementPropertyPanelEnabled";
		public const string ValidSelectedItemNamePropertyName = "ValidSelectedItemName";
		public const string ElementPropertyName = "Element";
		public const string WrappedElementsPropertyName = "WrappedElements";
		public const string WrappedAnchorsPropertyName = "WrappedAnchors";
		public const string SelectedColumnLayoutIndexPropertyName = "SelectedColumnLayoutIndex";
		public const string PageReplacementTextPropertyName = "PageReplacementText";
		public const string RelativeAnchorForSelectedElementPropertyName = "RelativeAnchorForSelectedElement";
		public const string EndAnchorForSelectedElementPropertyName = "EndAnchorForSelectedElement";
		public const string SeparationPageVisibilityPropertyName = "SeparationPageVisibility";
		public const string WildcardOperatorsVisibilityPropertyName = "WildcardOperatorsVisibility";
		public const string ResetRecognizedTextVisibilityPropertyName = "ResetRecognizedTextVisibility";
		public const string RecognizedTextVisibilityPropertyName = "RecognizedTextVisibility";
		public const string RecognizedTextIsReadOnlyPropertyName = "RecognizedTextIsReadOnly";
		public const string ZoneNameLabelPropertyName = "ZoneNameLabel";
		public const string BarcodeTypeLabelPropertyName = "BarcodeTypeLabel";
		public const string BarcodeVisibilityPropertyName = "BarcodeVisibility";

		/// <summary>
		/// Private constant, but its text matches the public SelectedOperandIndex property, so
		/// raising it refreshes that binding.
		/// </summary>
		const string SelectedOperandIndexName = "SelectedOperandIndex";

		/// <summary>
		/// Set once in the constructor. The runtime type of its Model selects labels and
		/// visibilities, and it filters which graph-change messages are accepted.
		/// </summary>
		private ModelVM editorVM;
		/// <summary>
		/// The graph whose Elements and PropertyChanged events this panel listens to;
		/// OnCurrentGraphChanged replaces it and moves the subscriptions.
		/// </summary>
		private GraphVM currentGraphVM;
		private ObservableCollection<RecognitionField> m_Fields;
		/// <summary>
		/// This flag is used to prevent stack overflows on currentVM.SelectedElement and Element.
		/// </summary>
		private bool lockSelection;
		/// <summary>
		/// Caller-supplied factory that turns graph element view models into panel wrappers. It is
		/// used both for a full rebuild and for newly added items.
		/// </summary>
		private Func<IList, IEnumerable<PCElementBaseVM>> WrapElementsMethod;
		/// <summary>
		/// Optional callback run for each removed graph element. It receives null when no wrapper
		/// matched the removed item's guid.
		/// </summary>
		private Action<PCElementBaseVM> RemoveElementMethod;

		private Visibility elementsTabVisibility;

		private PCElementBaseVM m_Element;
		/// <summary>
		/// Created up front so it is never null. Lookups by Guid and the name-uniqueness check read
		/// this list.
		/// </summary>
		private BulkObservableCollection<PCElementBaseVM> wrappedElements =
			new BulkObservableCollection<PCElementBaseVM>();

		/// <summary>
		/// Created lazily and rebuilt on every read of WrappedAnchors. The anchor index properties
		/// read this field directly, so their indices refer to the list as it was last built.
		/// </summary>
		private BulkObservableCollection<PCElementBaseVM> wrappedAnchors;
		/// <summary>
		/// Filled on first use of ColumnLayoutTypes; the order Left, Right, Strict, Center defines
		/// the values of SelectedColumnLayoutIndex.
		/// </summary>
		public List<ColumnLayoutTypeVM> columnLayoutTypes;

		/// <summary>
		/// Filled once on first read of OperandList; positions in it are the values of
		/// SelectedOperandIndex.
		/// </summary>
		private BulkObservableCollection<OperandWrapper> _operandList;
		#endregion "Data"


		#region "Constructor and Setup"
		/// <summary>
		/// Convenience overload with no recognition fields and no removal callback.
		/// </summary>
		public ElementsPanelVM(
			ModelVM _editorVM,
			Func<IList, IEnumerable<PCElementBaseVM>> wrapElementsMethod) :
			this(_editorVM, null, wrapElementsMethod, null)
		{ }

		/// <summary>
		/// Stores the callbacks and, when the editor already has a current graph, subscribes to its
		/// element, link and property changes so the panel tracks it from the start.
		/// </summary>
		public ElementsPanelVM(
			ModelVM _editorVM,
			ObservableCollection<RecognitionField> fields,
			Func<IList, IEnumerable<PCElementBaseVM>> wrapElementsMethod,
			Action<PCElementBaseVM> removeElementMethod = null)
		{
			this.RemoveElementMethod = removeElementMethod;
			this.WrapElementsMethod = wrapElementsMethod;
			m_Fields = fields;
			editorVM = _editorVM;
			currentGraphVM = editorVM.CurrentGraph;
			if (currentGraphVM != null)
			{
				currentGraphVM.Elements.CollectionChanged += Elements_CollectionChanged;
				currentGraphVM.ExternalLinks.CollectionChanged += Links_CollectionChanged;
				currentGraphVM.PropertyChanged += currentGraph_PropertyChanged;
			}
		}

		public GraphVM CurrentGraphVM { get { return currentGraphVM; } }

		public ModelVM EditorVM { get { return editorVM; } }

		/// <summary>
		/// Registers one handler for each of six message types; Cleanup removes the same six.
		/// </summary>
		protected override void RegisterForMessages()
		{
			base.RegisterForMessages();
			Messenger.Default.Register<PropertyChangedMessage<GraphVM>>(this,
				OnCurrentGraphChanged);
			Messenger.Default.Register<AnchorPropertyChangedArgs>(this,
				OnAnchorPropertyChanged);
			Messenger.Default.Register<ZoneAnchorChangedEventArgs>(this,
				OnZoneAnchorChanged);
			Messenger.Default.Register<ImportedDocTypesChangedEventArgs>(this,
				OnImportedDocTypesChanged);
			Messenger.Default.Register<ZoneLayoutEditingFinishedEventArgs>(this, OnZoneLayoutEditingFinished);
			Messenger.Default.Register<AnchorDeletedEventArgs>(this, OnAnchorDeleted);
		}

		/// <summary>
		/// Unregisters every handler added in RegisterForMessages before the base cleanup, so the
		/// shared messenger no longer calls into this instance.
		/// </summary>
		public override void Cleanup()
		{
			Messenger.Default.Unregister<PropertyChangedMessage<GraphVM>>(this,
				OnCurrentGraphChanged);
			Messenger.Default.Unregister<ZoneAnchorChangedEventArgs>(this,
				OnZoneAnchorChanged);
			Messenger.Default.Unregister<AnchorPropertyChangedArgs>(this,
				OnAnchorPropertyChanged);
			Messenger.Default.Unregister<ImportedDocTypesChangedEventArgs>(this,
				OnImportedDocTypesChanged);
			Messenger.Default.Unregister<ZoneLayoutEditingFinishedEventArgs>(this, OnZoneLayoutEditingFinished);
			Messenger.Default.Unregister<AnchorDeletedEventArgs>(this, OnAnchorDeleted);
			base.Cleanup();
		}

		#endregion "Constructor and Setup"


		#region "View & Elements Management"

		/// <summary>
		/// Re-runs recognition only when the finished layout edit belongs to the selected element
		/// and that element is a plain zone model; column and table zones are skipped here.
		/// </summary>
		private void OnZoneLayoutEditingFinished(ZoneLayoutEditingFinishedEventArgs e)
		{
			if (e.DataContext == Element &&
				ZoneElementM != null &&
				!(ZoneElementM.CfgElement is ColumnZone) &&
				!(ZoneElementM.CfgElement is TableZone))
        {
          ZoneElementM.RecognizeZone();
        }
      }

		/// <summary>
		/// Null unless the selected element wraps a zone and its model is a ZoneElementM. Callers
		/// such as the column layout setter rely on that model being present.
		/// </summary>
		private ZoneElementM ZoneElementM
		{
			get
      {
        ZoneElementM zoneElementM = null;
				if (Element is PCElementVM<ZoneDef, Zone>)
				{
          PCElementVM<ZoneDef, Zone> zoneElement = Element as PCElementVM<ZoneDef, Zone>;
          if (zoneElement.Model is ZoneElementM)
					{
						zoneElementM = zoneElement.Model as ZoneElementM;
					}
				}
				return zoneElementM;
			}
		}

		/// <summary>
		/// The panel's enabled state depends on the imported document types, so a change to them
		/// only needs this one re-notification.
		/// </summary>
		private void OnImportedDocTypesChanged(ImportedDocTypesChangedEventArgs e)
		{
			RaisePropertyChanged(ElementPropertyPanelEnabledPropertyName);
		}

		/// <summary>
		/// Reacts only when the change comes from an EditorModel and concerns the selected anchor,
		/// matched by Guid; changes to other anchors or from other senders are ignored.
		/// </summary>
		private void OnAnchorPropertyChanged(AnchorPropertyChangedArgs e)
		{
			if (Element != null)
			{
				if (e.Sender is EditorModel &&
					Element.ENT == ElementNodeType.Anchor &&
					Element.Guid == e.ID)
				{
					PCElementVM<AnchorDef, Anchor> anchorElem =
						Element as PCElementVM<AnchorDef, Anchor>;
					if (anchorElem != null)
					{
						if (anchorElem.Model is AnchorElementM)
						{
							// Queued on the dispatcher, so the anchor model, name and Element
							// bindings refresh after the current handler has returned.
							Deployment.Current.Dispatcher.BeginInvoke(() =>
							{
								AnchorElementM anchorElemM = anchorElem.Model as AnchorElementM;
								anchorElemM.RaiseAllPropertiesChanged();
								RaisePropertyChanged(ValidSelectedItemNamePropertyName);
								RaisePropertyChanged(ElementPropertyName);
								anchorElem.RaiseNameChanged();
							});
						}
					}
				}
			}
		}

		/// <summary>
		/// Two editors can share the messenger, so a message is accepted only from a ModelVM whose
		/// model has the same runtime type full name as this editor's model; null senders or models
		/// are dropped.
		/// </summary>
		private void OnCurrentGraphChanged(PropertyChangedMessage<GraphVM> e)
		{
			// We need to make sure, that the event is really from the Editormodel
			// which handles the Element changes
			ModelVM mVM = e.Sender as ModelVM;

			if (editorVM == null || editorVM.Model == null || mVM == null || mVM.Model == null ||
				!mVM.Model.GetType().FullName.Equals(editorVM.Model.GetType().FullName))
			{
				return;
			}

			// Detaches from the old graph before swapping, so that graph's later element or
			// selection changes no longer drive this panel.
			if (currentGraphVM != null)
			{
				currentGraphVM.Elements.CollectionChanged -= Elements_CollectionChanged;
				currentGraphVM.PropertyChanged -= currentGraph_PropertyChanged;
			}
			this.currentGraphVM = e.NewValue;
			if (currentGraphVM != null)
			{
				currentGraphVM.Elements.CollectionChanged += Elements_CollectionChanged;
				currentGraphVM.PropertyChanged += currentGraph_PropertyChanged;
			}
			// Rebuilds the wrapper list for the new graph, or leaves it empty when the new value
			// is null.
			WrapElements();
		}

		public Visibility ElementsTabVisibility
		{
			get { return elementsTabVisibility; }
			set
			{
				elementsTabVisibility = value;
				RaisePropertyChanged("ElementsTabVisibility");
			}
		}
		/// <summary>
		/// Only SelectedElement matters. While the Element setter is itself pushing a selection
		/// into the graph, lockSelection is true and the echo is ignored, which keeps the two
		/// setters from re-entering each other.
		/// </summary>
		private void currentGraph_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "SelectedElement":
					if (!lockSelection)
						SetSelectedElement(currentGraphVM.SelectedElement);
					break;
			}
		}

		/// <summary>
		/// Maps a graph element to its wrapper through the DefGuid of its Zone or Anchor key. Null
		/// clears Element. Any other key type, or no matching wrapper, leaves Element unchanged.
		/// </summary>
		private void SetSelectedElement(ElementVM e)
		{
			if (e == null)
			{
				Element = null;
				return;
			}
			Guid id = Guid.Empty;
			if (e.Key is Zone)
			{
				id = (e.Key as Zone).DefGuid;
			}
			else if (e.Key is Anchor)
			{
				id = ((Anchor)e.Key).DefGuid;
			}

			if (id != Guid.Empty)
			{
				PCElementBaseVM searched =
					WrappedElements.Where(elem => elem.Guid == id).FirstOrDefault();
				if (searched != null)
				{
					Element = searched;
					// Only a successful match asks the view to scroll the element into view.
					Messenger.Default.Send(new ScrollElementIntoViewEventArgs(this, searched));
				}
			}
		}

		/// <summary>
		/// Adding or removing an external link can change what the selected zone is assigned to, so
		/// only a selected zone wrapper is told to re-notify its assignments.
		/// </summary>
		private void Links_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Remove:
					if (this.Element != null &&
						Element is PCElementVM<ZoneDef, Zone>)
					{
						PCElementVM<ZoneDef, Zone> zone = this.Element as PCElementVM<ZoneDef, Zone>;
						zone.RaiseAssignmentsChanged();
					}
					break;
			}
		}

		/// <summary>
		/// Keeps WrappedElements in step with the graph. Add wraps and appends the new items.
		/// Remove drops the wrappers whose Guid equals each removed key's DefGuid. Other actions
		/// only reach the final refresh. The Separation or Identification view model re-notifies
		/// according to the graph type.
		/// </summary>
		private void Elements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					WrappedElements.AddRange(WrapElementsMethod(e.NewItems));

					if (CurrentGraphVM.Graph is SeparationGraph)
{
					// A count of one means the graph now holds a single zone node. For example,
					// adding the first zone to an empty separation graph turns separation on with
					// the criteria type, while adding a second zone leaves those settings as they
					// are.
					if (CountZoneNodes(CurrentGraphVM) == 1)
					{
						Locator.Separation.SeparateDocument = true;
						Locator.Separation.SeparateType = SeparationTypeEnum.Criteria;
						}
						Locator.Separation.RaiseAllPropertiesChanged();
		}
					else if (CurrentGraphVM.Graph is IdentificationGraph)
	{
						Locator.Identification.RaiseAllPropertiesChanged();
						}
					break;
				case NotifyCollectionChangedAction.Remove:
					foreach (object item in e.OldItems)
					{
						// Stays Guid.Empty when the key is neither a Zone nor an Anchor, in which
						// case normally no wrapper matches and nothing is removed.
						Guid idToRemove = Guid.Empty;
						ElementVM evm = item as ElementVM;
						if (evm != null)
						{
							if (evm.Key is Zone)
							{
								idToRemove = (evm.Key as Zone).DefGuid;
							}
							else if (evm.Key is Anchor)
							{
								idToRemove = ((Anchor)evm.Key).DefGuid;
							}

							PCElementBaseVM toRemove = WrappedElements.Where(
								elem => elem.Guid == idToRemove).FirstOrDefault();

							if (RemoveElementMethod != null)
							{
								RemoveElementMethod(toRemove);
							}

							if (toRemove != null)
							{
								WrappedElements.Remove(toRemove);
							}
						}
					}

					if (CurrentGraphVM.Graph is SeparationGraph)
					{
						Locator.Separation.RaiseAllPropertiesChanged();
					}
					else if (CurrentGraphVM.Graph is IdentificationGraph)
					{
						Locator.Identification.RaiseAllPropertiesChanged();
					}
					break;
			}

			// Called directly with a delay of zero, so the Element notifications are queued from
			// this thread without sleeping.
			RaiseElementChanged(0);
		}

		/// <summary>
		/// Counts only node view models whose node is a ZoneNode; anchors and other elements are
		/// not included.
		/// </summary>
		private int CountZoneNodes(GraphVM graphVM)
		{
			int res = 0;
			foreach (var node in graphVM.Elements)
			{
				if (node is NodeVM && (node as NodeVM).Node is ZoneNode)
				{
					res++;
				}
			}
			return res;
		}

		/// <summary>
		/// Clears first, so a null graph leaves an empty list, and then rebuilds the wrappers from
		/// the whole graph.
		/// </summary>
		public void WrapElements()
		{
			WrappedElements.Clear();

			if (currentGraphVM == null)
				return;

			IEnumerable<PCElementBaseVM> toBind = WrapElementsMethod(currentGraphVM.Elements);

			WrappedElements.AddRange(toBind);

			// Selection of the current element
			if (currentGraphVM.SelectedElement != null)
			{
				SetSelectedElement(currentGraphVM.SelectedElement);
				// Maybe the element would be updated because of a model change. E.g. to 
				// fill the the new anchor property.
				currentGraphVM.SelectedElement.IsFocused = true;
			}
		}

		/// <summary>
		/// Checks the uniqueness of the given name
		/// </summary>
		private bool ElementNameIsUnique(string name, Guid guid)
		{
			// A name is unique when no other wrapper, that is one with a different Guid, has
			// exactly the same name; the comparison is case-sensitive. When a duplicate exists and
			// both elements are zones, the name is still accepted for column zones that resolve to
			// the same ColumnDef, or for table zones that resolve to the same TableDef. For
			// example, two segments of one table may both be called "Total".
			bool isValid = false;
			// current Element
			PCElementBaseVM current =
				wrappedElements.Where(e => e.Guid == guid).FirstOrDefault();
			// potential duplicate
			PCElementBaseVM duplicate =
				wrappedElements.Where(e => e.Name.Equals(name) && e.Guid != guid).FirstOrDefault();
			if (duplicate == null)
			{
				isValid = true;
			}
			else if (current is PCElementVM<ZoneDef, Zone> &&
				duplicate is PCElementVM<ZoneDef, Zone>)
			{
				// Check zones if it is possible to see one configured element as a duplicate
				// - a column element is never a duplicate of another column element
				RecognizeActConfig config =
					(CurrentGraphVM.Graph as RecognitionGraph).RecognizeActConfig;
				PCElementVM<ZoneDef, Zone> zone = current as PCElementVM<ZoneDef, Zone>;
				PCElementVM<ZoneDef, Zone> duplZone = duplicate as PCElementVM<ZoneDef, Zone>;
				Zone zoneZone = (zone.Model as ZoneElementM).CfgElement;
				Zone zoneDuplZone = (duplZone.Model as ZoneElementM).CfgElement;

				// If zoneparts of a same column or table, they can't be duplicates
				if (zoneZone is ColumnZone && zoneDuplZone is ColumnZone)
					isValid = config.GetColumnDefOfSegmentColumnZone(zoneZone as ColumnZone)
						== config.GetColumnDefOfSegmentColumnZone(zoneDuplZone as ColumnZone);
				if (zoneZone is TableZone && zoneDuplZone is TableZone)
					isValid = config.GetTableDefOfSegmentTableZone(
						(zoneZone as TableZone).SegmentGuid) ==
						config.GetTableDefOfSegmentTableZone(
						(zoneDuplZone as TableZone).SegmentGuid);
			}
			return isValid;
		}

		/// <summary>
		/// The four corner system anchors, in the order TopLeft, TopRight, BottomLeft, BottomRight.
		/// They always fill indices 0 to 3 of WrappedAnchors, which the anchor index properties
		/// depend on.
		/// </summary>
		private List<PCElementBaseVM> AddSystemValues()
		{
			return new List<PCElementBaseVM>()
			{
				new SystemElementVM(false, AnchorType.TopLeft),
				new SystemElementVM(false, AnchorType.TopRight),
				new SystemElementVM(false, AnchorType.BottomLeft),
				new SystemElementVM(false, AnchorType.BottomRight)
			};
		}

		/// <summary>
		/// The Element setter returns early when the value does not change, so setting null and
		/// then the same element again forces every notification and the graph reselection. This is
		/// queued on the dispatcher.
		/// </summary>
		public void ExpandSelectedElement()
		{
			Deployment.Current.Dispatcher.BeginInvoke(() =>
			{
				PCElementBaseVM current = Element;
				Element = null;
				Element = current;
			});
		}

		/// <summary>
		/// True only for an anchor element, with the panel enabled, that no multipage table uses.
		/// </summary>
		public bool IsAnchorEditable
		{
			get
			{
				return ElementWrapsAnchor
					&& ElementPropertyPanelEnabled
					&& !IsAnchorUsedByMultipageTable;
			}
		}

		/// <summary>
		/// False for non-anchor elements and for graphs that are not recognition graphs; otherwise
		/// the recognition config decides for the anchor's definition.
		/// </summary>
		public bool IsAnchorUsedByMultipageTable
		{
			get
			{
				bool isUsed = false;
				if (ElementWrapsAnchor && CurrentGraphVM.Graph is RecognitionGraph)
				{
					RecognitionGraph graph = CurrentGraphVM.Graph as RecognitionGraph;
					isUsed = graph.RecognizeActConfig.IsAnchorUsedByMultipageTable(WrappedAnchorDef);
				}
				return isUsed;
			}
		}

		/// <summary>
		/// Shows the info text exactly when IsAnchorUsedByMultipageTable is true, which is the case
		/// that makes IsAnchorEditable false.
		/// </summary>
		public Visibility DisabledAnchorInfoVisibility
		{
			get
			{
				Visibility visibility = Visibility.Collapsed;
				if (IsAnchorUsedByMultipageTable)
				{
					visibility = Visibility.Visible;
				}
				return visibility;
			}
		}

		/// <summary>
		/// Enabled when no mode or import types are known. Otherwise it is disabled only for the
		/// WebCapture source when the imported types are anything other than Pdf alone. For
		/// example, {"Pdf"} is enabled, while {"Pdf","Tiff"}, {"Tiff"} or an empty list are
		/// disabled.
		/// </summary>
		public bool ElementPropertyPanelEnabled
		{
			get
			{
				if (Locator.CurrentMode == null || Locator.CurrentMode.CurrentImportDocTypes == null)
				{
					return true;
				}

				return !(Locator.CurrentMode.Config.SourceType ==
					RalviVik.WAFServices.DataContracts.Common.DocumentSourceType.WebCapture
					&& (Locator.CurrentMode.CurrentImportDocTypes.Count > 1
					|| Locator.CurrentMode.CurrentImportDocTypes.Contains("Pdf") == false));
			}
		}

		/// <summary>
		/// With no selection the getter returns an empty string and the setter does nothing. An
		/// empty or non-unique name throws ArgumentException with a localized message, and the
		/// element keeps its old name.
		/// </summary>
		public string ValidSelectedItemName
		{
			get
			{
				if (Element != null)
				{
					return Element.Name;
				}
				return string.Empty;
			}
			set
			{
				if (Element != null)
				{
					if (String.IsNullOrEmpty(value))
					{
						throw new ArgumentException(App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ElementNameEmpty"));
					}
					else if (!ElementNameIsUnique(value, Element.Guid))
					{
						throw new ArgumentException(App.Instance.Localization.GetLocalizedString("DWPC_ErrorMsg_ElementNameNotUniqe"));
					}

					Element.Name = value;
					RaisePropertyChanged(ValidSelectedItemNamePropertyName);
				}
			}
		}

		/// <summary>
		/// Notifies at once, then again after 50 ms through a worker thread, so values that settle
		/// later are picked up as well.
		/// </summary>
		public void RaiseElementPropertyChanged()
		{
			RaisePropertyChanged(ElementPropertyName);
			RaiseElementChangedAfterDelay(50);
		}

		/// <summary>
		/// Setting a new element pushes the matching graph element into the graph's selection under
		/// lockSelection, then re-notifies every property derived from the selection. For a zone
		/// model, IsSwitchingAnchor stays true across two dispatcher turns: the first refreshes
		/// min/max and layout, and the second clears the flag and refreshes the rest.
		/// </summary>
		public PCElementBaseVM Element
		{
			get
			{
				return m_Element;
			}
			set
			{
				// Reference equality check; assigning the current element again returns early,
				// which is why ExpandSelectedElement passes through null.
				if (m_Element == value)
					return;
				m_Element = value;
				lockSelection = true;
				ZoneElementM zoneElementM = null;
				if (value is PCElementVM<ZoneDef, Zone>)
				{
					PCElementVM<ZoneDef, Zone> z =
						value as PCElementVM<ZoneDef, Zone>;
					zoneElementM = z.Model as ZoneElementM;
				}
				if (m_Element != null)
				{
					// Finds the graph element whose Zone or Anchor DefGuid equals the wrapper's
					// Guid. When none is found, the graph selection is left as it was.
					ElementVM eVM = currentGraphVM.Elements.Where(elem =>
							elem.Key is Zone && (elem.Key as Zone).DefGuid == m_Element.Guid ||
							elem.Key is Anchor && (elem.Key as Anchor).DefGuid == m_Element.Guid)
							.FirstOrDefault();
					if (eVM != null)
						currentGraphVM.SelectedElement = eVM;
				}
				lockSelection = false;
				RaisePropertyChanged(ElementPropertyName);
				RaisePropertyChanged(ValidSelectedItemNamePropertyName);
				RaisePropertyChanged(RelativeAnchorForSelectedElementPropertyName);
				RaisePropertyChanged(SelectedOperandIndexName);
				RaisePropertyChanged(ZoneNameLabelPropertyName);
				RaisePropertyChanged(WildcardOperatorsVisibilityPropertyName);
				RaisePropertyChanged(RecognizedTextVisibilityPropertyName);
				RaisePropertyChanged(BarcodeVisibilityPropertyName);
				RaisePropertyChanged(RecognizedTextIsReadOnlyPropertyName);
				RaisePropertyChanged(SeparationPageVisibilityPropertyName);
				RaisePropertyChanged(SelectedColumnLayoutIndexPropertyName);
				if (zoneElementM != null)
				{
					IsSwitchingAnchor = true;
					//Synchronizing the MinMax with others
					Deployment.Current.Dispatcher.BeginInvoke(() =>
					{
						zoneElementM.RaiseMinMaxPropertiesChanged();
						zoneElementM.RaiseLayoutPropertiesChanged();
						Deployment.Current.Dispatcher.BeginInvoke(() =>
						{
							IsSwitchingAnchor = false;
							zoneElementM.RaiseAllPropertiesChanged();
						});
					});
				}
				RaiseElementChangedAfterDelay(50);
			}
		}

		/// <summary>
		/// Starts a new thread for each call. The thread sleeps for the given milliseconds and then
		/// queues the notifications, so the caller is never blocked.
		/// </summary>
		internal void RaiseElementChangedAfterDelay(int delay)
		{
			Thread t = new Thread(RaiseElementChanged);
			t.Start(delay);
		}

		/// <summary>
		/// The parameter must be a boxed int, because it arrives through the thread start or a
		/// direct call. Element is raised in one dispatcher turn, and the anchor-related properties
		/// in a later turn after it.
		/// </summary>
		private void RaiseElementChanged(object parameter)
		{
			int delay = (int)parameter;
			System.Threading.Thread.Sleep(delay);
			Deployment.Current.Dispatcher.BeginInvoke(() =>
			{
				RaisePropertyChanged(ElementPropertyName);

				Deployment.Current.Dispatcher.BeginInvoke(() =>
				{
					RaisePropertyChanged(RelativeAnchorForSelectedElementPropertyName);
					RaisePropertyChanged(EndAnchorForSelectedElementPropertyName);
					RaisePropertyChanged(IsAnchorEditablePropertyName);
					RaisePropertyChanged(DisabledAnchorInfoVisibilityPropertyName);
				});
			});
		}

		/// <summary>
		/// Raises a change only when a different collection instance is assigned; changes inside
		/// the collection are reported by the collection itself.
		/// </summary>
		public BulkObservableCollection<PCElementBaseVM> WrappedElements
		{
			get { return wrappedElements; }
			set
			{
				if (wrappedElements == value)
					return;
				wrappedElements = value;
				RaisePropertyChanged(WrappedElementsPropertyName);
			}
		}

		/// <summary>
		/// Rebuilt on every read, but always as the same instance. Indices 0 to 3 hold the corners.
		/// When any anchor elements exist, index 4 is a separator entry (flag true, type Unknown)
		/// and the anchors follow from index 5. For example, with two anchors the list has 7
		/// entries and the anchors sit at 5 and 6; with none it has 4.
		/// </summary>
		public BulkObservableCollection<PCElementBaseVM> WrappedAnchors
		{
			get
			{
				if (wrappedAnchors == null)
					wrappedAnchors = new BulkObservableCollection<PCElementBaseVM>();
				wrappedAnchors.Clear();
				wrappedAnchors.AddRange(AddSystemValues());
				if (WrappedElements != null && WrappedElements.Count > 0)
				{
					IEnumerable<PCElementBaseVM> anchors =
						WrappedElements.Where(e => e.ENT == ElementNodeType.Anchor);
					if (anchors.Count() > 0)
					{
						wrappedAnchors.Add(
							(PCElementBaseVM)
							new SystemElementVM(true, AnchorType.Unknown));
						wrappedAnchors.AddRange(anchors);
					}
				}
				return wrappedAnchors;
			}
		}
		public List<ColumnLayoutTypeVM> ColumnLayoutTypes
		{
			get
			{
				if (columnLayoutTypes == null)
					PopulateColumnLayoutTypes();
				return columnLayoutTypes;
			}
		}

		/// <summary>
		/// Tells the editor model that the table layout changed and then recognizes the table
		/// again; on a graph that is not a recognition graph it does nothing.
		/// </summary>
		public void TriggerRecognizeTableZone(TableNodeVM tableNodeVM)
		{
			if (currentGraphVM.Graph is RecognitionGraph)
			{
				RecognitionGraph graph = currentGraphVM.Graph as RecognitionGraph;
				graph.EditorModel.OnTableLayoutChanged(graph,
					                                   tableNodeVM.Node as TableZoneNode);
				graph.RecognizeZone(tableNodeVM, false);
			}
		}

		/// <summary>
		/// Reads 0 when the element is not a column zone, otherwise the position of the column's
		/// layout type, or -1 if that type is not in the list. Setting writes the type at that
		/// position, for example 2 for Strict, into the ColumnDef and then re-recognizes the parent
		/// table.
		/// </summary>
		public int SelectedColumnLayoutIndex
		{
			get
			{
				int index = 0;
				if (ElementWrapsColumnZone)
				{
					return GetColumnLayoutTypeIndex(WrappedColumnDef.LayoutType);
				}
				return index;
			}
			set
			{
				if (ElementWrapsColumnZone)
				{
					WrappedColumnDef.LayoutType = ColumnLayoutTypes[value].LayoutType;
					RaisePropertyChanged(SelectedColumnLayoutIndexPropertyName);
					ColumnNodeVM columnNodeVM = ZoneElementM.Node as ColumnNodeVM;
					TableNodeVM tableNodeVM = columnNodeVM.Parent as TableNodeVM;
					TriggerRecognizeTableZone(tableNodeVM);
				}
			}
		}

		/// <summary>
		/// Linear search that returns the first match, or -1.
		/// </summary>
		private int GetColumnLayoutTypeIndex(ColumnCellLayoutType layoutType)
		{
			int index = -1;
			for (int i = 0; i < ColumnLayoutTypes.Count; i++)
			{
				if (ColumnLayoutTypes[i].LayoutType == layoutType)
				{
					index = i;
					break;
				}
			}
			return index;
		}

		private void PopulateColumnLayoutTypes()
		{
			columnLayoutTypes = new List<ColumnLayoutTypeVM>();
			columnLayoutTypes.Add(new ColumnLayoutTypeVM(ColumnCellLayoutType.Left));
			columnLayoutTypes.Add(new ColumnLayoutTypeVM(ColumnCellLayoutType.Right));
			columnLayoutTypes.Add(new ColumnLayoutTypeVM(ColumnCellLayoutType.Strict));
			columnLayoutTypes.Add(new ColumnLayoutTypeVM(ColumnCellLayoutType.Center));
		}

		/// <summary>
		/// Fills the localized page text with the name of the relative anchor of the selected zone
		/// or rule; the name is empty when there is no such anchor or element.
		/// </summary>
		public string PageReplacementText
		{
			get
			{
				string anchorName = "";
				if (Element != null)
				{
					if (Element.ENT == ElementNodeType.Zone
						|| Element.ENT == ElementNodeType.Rule)
					{
						Anchor anchor = (Element as PCElementVM<ZoneDef, Zone>).Model.CfgElement.RelativeElement;
						if (anchor != null)
						{
							anchorName = anchor.Definition.Name;
						}
					}
				}
				return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtPageDeterminationInfo", anchorName);
			}
		}

		/// <summary>
		/// Maps the zone's anchor setting to a position in wrappedAnchors. A corner type is found
		/// among the leading system entries by AType. Unknown means a user anchor, which is
		/// searched by Guid from index 5. For example, BottomLeft gives 2, and the second user
		/// anchor gives 6; -1 means no match or no zone or rule selected.
		/// </summary>
		public int RelativeAnchorForSelectedElement
		{
			get
			{
				if (Element != null)
				{
					if (Element.ENT == ElementNodeType.Zone
						|| Element.ENT == ElementNodeType.Rule)
					{
						PCElementVM<ZoneDef, Zone> z =
							Element as PCElementVM<ZoneDef, Zone>;
						BulkObservableCollection<PCElementBaseVM> anchors = wrappedAnchors;
						AnchorType type = AnchorType.TopLeft;
						Guid guid = Guid.Empty;
						if (z.Model.Definition is BarcodeZoneDef)
						{
							BarcodeZoneDef model = z.Model.Definition as BarcodeZoneDef;
							type = model.AnchorType;
							guid = model.AnchorDefGuid;
						}
						else if (z.Model.Definition is ItemZoneDef)
						{
							ItemZoneDef model = z.Model.Definition as ItemZoneDef;
							type = model.AnchorType;
							guid = model.AnchorDefGuid;
						}
						else if (z.Model.Definition is TableZoneDef)
						{
							TableZoneDef model = z.Model.Definition as TableZoneDef;
							type = model.AnchorType;
							guid = model.AnchorDefGuid;
						}
						else if (z.Model.Definition is ColumnZoneDef)
						{
							ColumnZoneDef model = z.Model.Definition as ColumnZoneDef;
							type = model.AnchorType;
							guid = model.AnchorDefGuid;
						}
						else
						{
							// Only barcode, item, table and column zone definitions carry an
							// anchor setting; any other definition type fails loudly here instead
							// of returning a wrong index.
							throw new NotSupportedException("ElementsPanelVM.RelativeAnchorForSelectedElement" +
							    " getter does not support type " + z.Model.Definition.GetType().ToString());
						}

						if (type != AnchorType.Unknown)
						{
							// The order of the system anchor lists is the same as 
							// the anchortype enumertion
							// Hence, to use the anchor type for retrieving the selected value
							// is legal
							for (int i = 0; i < 5; i++)
							{
								if (((SystemElementVM)anchors[i]).AType == type)
								{
									return i;
								}
							}
						}
						else
						{
							for (int i = 5; i < anchors.Count; i++)
							{
								if (anchors[i].Guid == guid)
								{
									return i;
								}
							}
						}
					}
				}
				return -1;
			}
			// The value indexes wrappedAnchors. A system entry becomes a null anchor plus its
			// corner type, and a user anchor becomes its config anchor plus Unknown. The current
			// type is read from the definition, defaulting to TopLeft. The graph then moves the
			// zone from the old reference to the new one before RelativeElement is stored. A
			// negative value changes nothing.
			set
			{
				if (Element != null)
				{
					if (Element.ENT == ElementNodeType.Zone
						|| Element.ENT == ElementNodeType.Rule)
					{
						PCElementVM<ZoneDef, Zone> z =
							Element as PCElementVM<ZoneDef, Zone>;
						if (z.Model.Definition != null)
						{
							if (value >= 0)
							{
								PCElementBaseVM chosenAnchor = wrappedAnchors[value];
								Zone zone = z.Model.CfgElement;
								ZoneElementM zoneElementM = z.Model as ZoneElementM;
								RecognitionGraph graph = currentGraphVM.Graph as RecognitionGraph;
								Anchor currRelAnch = z.Model.CfgElement.RelativeElement;
								AnchorType currRelAnchType = AnchorType.TopLeft;
								if (z.Model.Definition is BarcodeZoneDef)
								{
									currRelAnchType = (z.Model.Definition as BarcodeZoneDef).AnchorType;
								}
								else if (z.Model.Definition is ItemZoneDef)
								{
									currRelAnchType = (z.Model.Definition as ItemZoneDef).AnchorType;
								}
								else if (z.Model.Definition is TableZoneDef)
								{
									currRelAnchType = (z.Model.Definition as TableZoneDef).AnchorType;
								}
								else if (z.Model.Definition is ColumnZoneDef)
								{
									currRelAnchType = (z.Model.Definition as ColumnZoneDef).AnchorType;
								}
								Anchor newRelAnch;
								AnchorType newRelAnchType;

								if (chosenAnchor is SystemElementVM)
								{
									newRelAnch = null;
									newRelAnchType = (chosenAnchor as SystemElementVM).AType;
								}
								else
								{
									newRelAnch =
									((PCElementVM<AnchorDef, Anchor>)chosenAnchor).Model.CfgElement;
									newRelAnchType = AnchorType.Unknown;
								}

								// Here the anchor will be changed in the zone with the 
								// ChangeZoneAnchor of the main Edit logic
								IsSwitchingAnchor = true;
								Deployment.Current.Dispatcher.BeginInvoke(() =>
								{
									zoneElementM.RaiseMinMaxPropertiesChanged();
								});
								Area imageArea = graph.FaceSample.Image.Area;
								graph.ChangeZoneAnchor(imageArea, currentGraphVM.Index,
									zone, currRelAnchType, currRelAnch, newRelAnchType, newRelAnch);
								z.Model.CfgElement.RelativeElement = newRelAnch;

								IsSwitchingAnchor = false;
								Deployment.Current.Dispatcher.BeginInvoke(() =>
								{
									zoneElementM.RaiseAllPropertiesChanged();
								});
							}
						}
						// Re-notified even when no anchor was changed, since the page text depends
						// on the relative anchor.
						RaisePropertyChanged(PageReplacementTextPropertyName);
					}
				}
			}
		}

		/// <summary>
		/// Set to true by the Element setter and the anchor setters while a zone is being moved to
		/// another anchor, and reset to false afterwards.
		/// </summary>
		public bool IsSwitchingAnchor { get; set; }

		/// <summary>
		/// Applies only to table zone definitions of Zone elements; rules and other zones give -1.
		/// Corners are searched in indices 0 to 3 and user anchors from 5 by EndAnchorDefGuid,
		/// keeping the last match.
		/// </summary>
		public int EndAnchorForSelectedElement
		{
			get
			{
				int index = -1;
				if (Element != null && Element.ENT == ElementNodeType.Zone)
				{
					PCElementVM<ZoneDef, Zone> z =
						Element as PCElementVM<ZoneDef, Zone>;

					BulkObservableCollection<PCElementBaseVM> anchors = wrappedAnchors;
					AnchorType type = AnchorType.TopLeft;
					Guid guid = Guid.Empty;
					if (z.Model.Definition is TableZoneDef)
					{
						TableZoneDef model = z.Model.Definition as TableZoneDef;
						type = model.EndAnchorType;
						guid = model.EndAnchorDefGuid;
						if (type != AnchorType.Unknown)
						{
							for (int i = 0; i < 4; i++)
							{
								if (((SystemElementVM)anchors[i]).AType == type)
								{
									index = i;
								}
							}
						}
						else
						{
							for (int i = 5; i < anchors.Count; i++)
							{
								if (anchors[i].Guid == guid)
								{
									index = i;
								}
							}
						}
					}
				}
				return index;
			}
			// Works like the relative anchor setter but for a table's end anchor. The current end
			// anchor is looked up in the config by guid for the face layout, and the graph's
			// ChangeTableZoneEndAnchor does the move. Non-table zones and negative values are
			// ignored.
			set
			{
				if (Element != null && Element.ENT == ElementNodeType.Zone)
				{
					PCElementVM<ZoneDef, Zone> z =
						Element as PCElementVM<ZoneDef, Zone>;
					if (z.Model.Definition != null)
					{
						if (z.Model.Definition is TableZoneDef && value >= 0)
						{
							TableZoneDef tableZoneDef = z.Model.Definition as TableZoneDef;
							PCElementBaseVM chosenAnchor = wrappedAnchors[value];
							TableZone tableZone = z.Model.CfgElement as TableZone;
							RecognitionGraph graph = currentGraphVM.Graph as RecognitionGraph;
							Anchor currEndAnch = graph.RecognizeActConfig.GetAnchor(tableZoneDef.EndAnchorDefGuid, graph.FaceLayout);
							AnchorType currEndAnchType = tableZoneDef.EndAnchorType;
							Anchor newEndAnch;
							AnchorType newEndAnchType;

							if (chosenAnchor is SystemElementVM)
							{
								newEndAnch = null;
								newEndAnchType = (chosenAnchor as SystemElementVM).AType;
							}
							else
							{
								newEndAnch =
									((PCElementVM<AnchorDef, Anchor>)chosenAnchor).Model.CfgElement;
								newEndAnchType = AnchorType.Unknown;
							}

							IsSwitchingAnchor = true;
							Area imageArea = graph.FaceSample.Image.Area;
							graph.ChangeTableZoneEndAnchor(imageArea, currentGraphVM.Index,
								tableZone, currEndAnchType, currEndAnch, newEndAnchType, newEndAnch);

							IsSwitchingAnchor = false;
							ZoneElementM zoneEM = z.Model as ZoneElementM;

							Deployment.Current.Dispatcher.BeginInvoke(() =>
							{
								zoneEM.RaiseAllPropertiesChanged();
							});
						}
					}
				}
			}
		}

		private void OnZoneAnchorChanged(ZoneAnchorChangedEventArgs args)
		{
		}

		/// <summary>
		/// Reacts only to deletions in this panel's graph. It re-notifies the anchor list so it is
		/// rebuilt, and then the relative index so the selection is re-mapped into the new list.
		/// </summary>
		private void OnAnchorDeleted(AnchorDeletedEventArgs args)
		{
			if (args.Sender == CurrentGraphVM.Graph)
			{
				RaisePropertyChanged(WrappedAnchorsPropertyName);
				RaisePropertyChanged(RelativeAnchorForSelectedElementPropertyName);
			}
		}

		/// <summary>
		/// Collapsed in the separation editor and for column zones, visible otherwise.
		/// </summary>
		public Visibility SeparationPageVisibility
		{
			get
			{
				if (editorVM.Model is SeparationEditorModel
					|| ElementWrapsColumnZone)
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		public Visibility NotIndexingPageVisibility
		{
			get
			{
				if (editorVM.Model is IndexingEditorModel)
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Hidden for any indexing-based editor and for barcode zones.
		/// </summary>
		public Visibility WildcardOperatorsVisibility
		{
			get
			{
				// In Indexing mode always hidden
				if (editorVM.Model is IndexingBaseEditorModel)
				{
					return Visibility.Collapsed;
				}

				if (ElementWrapsBarcodeZone)
				{
					return Visibility.Collapsed;
				}

				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Visible only outside indexing-based editors, for non-barcode elements whose selected
		/// operator reads recognized text.
		/// </summary>
		public Visibility ResetRecognizedTextVisibility
		{
			get
			{
				// In Indexing mode always hidden
				if (editorVM.Model is IndexingBaseEditorModel)
				{
					return Visibility.Collapsed;
				}

				if (ElementWrapsBarcodeZone ||
					!SelectedOperatorUsesRecognizedText)
				{
					return Visibility.Collapsed;
				}

				return Visibility.Visible;
			}
		}


		/// <summary>
		/// Indexing editors show the recognized-text caption; all other editors show the plain text
		/// caption.
		/// </summary>
		public string RecognizedTextLabel
		{
			get
			{
				// For Indexing -> Recognized text 
				if (editorVM.Model is IndexingEditorModel)
				{
					return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtRecognizedText");
				}

				return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtText");
			}
		}

		/// <summary>
		/// True unless the operator is ImageArea, TableArea or Table. Non-rule elements report
		/// index 0, which is Contains, so for them this stays true.
		/// </summary>
		private bool SelectedOperatorUsesRecognizedText
		{
			get
			{
				bool selectedOperatorUsesRecognizedText = true;

				if (SelectedOperandIndex >= 0)
				{
					TextRuleOperands operand =
						OperandList[SelectedOperandIndex].Operand;

					// Table and image area correspond to static expressions, not needing the reconginzed text.
					if (operand == TextRuleOperands.ImageArea
						|| operand == TextRuleOperands.TableArea
						|| operand == TextRuleOperands.Table)
					{
						selectedOperatorUsesRecognizedText = false;
					}
				}

				return selectedOperatorUsesRecognizedText;
			}
		}


		/// <summary>
		/// The checks run in order. The indexing editor is always visible. Next come item zones
		/// whose operator reads text, then any zone that is not a table zone. Everything else, such
		/// as table zones, anchors or no selection, is collapsed.
		/// </summary>
		public Visibility RecognizedTextVisibility
		{
			get
			{
				// Textbox always enabled in Indexing Mode
				if (editorVM.Model is IndexingEditorModel)
				{
					return Visibility.Visible;
				}

				// For Index files -> Always enabled, for other Barcodes -> disabled
				if (ElementWrapsItemZone &&
					SelectedOperatorUsesRecognizedText)
				{
					return Visibility.Visible;
				}

				// For Table & Column zone -> always disabled
				if (ElementWrapsZone && !ElementWrapsTableZone)
				{
					return Visibility.Visible;
				}

				return Visibility.Collapsed;
			}
		}

		public bool RecognizedTextIsReadOnly
		{
			get
			{
				return editorVM.Model is IndexingEditorModel;
			}
		}

		/// <summary>
		/// Each of these flags re-evaluates the current Element on every read, so it follows the
		/// selection without caching.
		/// </summary>
		public bool ElementWrapsItemZone
		{
			get { return WrappedItemZone != null; }
		}

		public bool ElementWrapsBarcodeZone
		{
			get { return WrappedBarcodeZone != null; }
		}

		public bool ElementWrapsZone
		{
			get { return WrappedZone != null; }
		}

		/// <summary>
		/// The zone config element of the selection, or null when the selection is not a zone
		/// wrapper or has no config element.
		/// </summary>
		private Zone WrappedZone
		{
			get
			{
				Zone wrappedZone = null;
				if (Element is PCElementVM<ZoneDef, Zone>)
				{
					PCElementVM<ZoneDef, Zone> elem = Element as PCElementVM<ZoneDef, Zone>;
					if (elem.Model.CfgElement != null)
					{
						wrappedZone = elem.Model.CfgElement;
					}
				}
				return wrappedZone;
			}
		}

		public bool ElementWrapsTableZone
		{
			get { return WrappedTableZone != null; }
		}

		public bool ElementWrapsColumnZone
		{
			get { return WrappedColumnZone != null; }
		}

		#region Wrappers for the selected element

		public bool ElementWrapsAnchor
		{
			get { return WrappedAnchor != null; }
		}

		/// <summary>
		/// The anchor config element of the selection, or null; ElementWrapsAnchor is based on this
		/// value.
		/// </summary>
		private Anchor WrappedAnchor
		{
			get
			{
				Anchor wrappedAnchor = null;
				if (Element is PCElementVM<AnchorDef, Anchor>)
				{
					PCElementVM<AnchorDef, Anchor> elem = Element as PCElementVM<AnchorDef, Anchor>;
					if (elem.Model.CfgElement != null)
					{
						wrappedAnchor = elem.Model.CfgElement;
					}
				}
				return wrappedAnchor;
			}
		}

		/// <summary>
		/// The anchor definition of the selection, or null; it is used to ask the config whether a
		/// multipage table depends on this anchor.
		/// </summary>
		public AnchorDef WrappedAnchorDef
		{
			get
			{
				AnchorDef wrappedAnchorDef = null;
				if (Element is PCElementVM<AnchorDef, Anchor>)
				{
					PCElementVM<AnchorDef, Anchor> elem = Element as PCElementVM<AnchorDef, Anchor>;
					if (elem.Model.Definition != null)
					{
						wrappedAnchorDef = elem.Model.Definition;
					}
				}
				return wrappedAnchorDef;
			}
		}

		private ItemZone WrappedItemZone
		{
			get
			{
				ItemZone wrappedIZone = null;
				if (Element is PCElementVM<ZoneDef, Zone>)
				{
					PCElementVM<ZoneDef, Zone> elem = Element as PCElementVM<ZoneDef, Zone>;
					if (elem.Model.CfgElement is ItemZone)
					{
						wrappedIZone = elem.Model.CfgElement as ItemZone;
					}
				}
				return wrappedIZone;
			}
		}

		private BarcodeZone WrappedBarcodeZone
		{
			get
			{
				BarcodeZone wrappedBZone = null;
				if (Element is PCElementVM<ZoneDef, Zone>)
				{
					PCElementVM<ZoneDef, Zone> elem = Element as PCElementVM<ZoneDef, Zone>;
					if (elem.Model.CfgElement is BarcodeZone)
					{
						wrappedBZone = elem.Model.CfgElement as BarcodeZone;
					}
				}
				return wrappedBZone;
			}
		}

		private TableZone WrappedTableZone
		{
			get
			{
				TableZone wrappedTableZone = null;
				if (Element is PCElementVM<ZoneDef, Zone>)
				{
					PCElementVM<ZoneDef, Zone> elem = Element as PCElementVM<ZoneDef, Zone>;
					if (elem.Model.CfgElement is TableZone)
					{
						wrappedTableZone = elem.Model.CfgElement as TableZone;
					}
				}
				return wrappedTableZone;
			}
		}

		public ColumnZone WrappedColumnZone
		{
			get
			{
				ColumnZone wrappedColumnZone = null;
				if (Element is PCElementVM<ZoneDef, Zone>)
				{
					PCElementVM<ZoneDef, Zone> elem = Element as PCElementVM<ZoneDef, Zone>;
					if (elem.Model.CfgElement is ColumnZone)
					{
						wrappedColumnZone = elem.Model.CfgElement as ColumnZone;
					}
				}
				return wrappedColumnZone;
			}
		}

		public ColumnZoneDef WrappedColumnZoneDef
		{
			get
			{
				ColumnZoneDef wrappedColumnZoneDef = null;
				if (Element is PCElementVM<ZoneDef, Zone>)
				{
					PCElementVM<ZoneDef, Zone> elem = Element as PCElementVM<ZoneDef, Zone>;
					if (elem.Model.Definition is ColumnZoneDef)
					{
						wrappedColumnZoneDef = elem.Model.Definition as ColumnZoneDef;
					}
				}
				return wrappedColumnZoneDef;
			}
		}

		/// <summary>
		/// Resolves the column definition through the recognition config using the ColumnDefGuid of
		/// the column zone definition; it is null for other elements or for graphs that are not
		/// recognition graphs.
		/// </summary>
		public ColumnDef WrappedColumnDef
		{
			get
			{
				ColumnDef wrappedColumnDef = null;
				if (WrappedColumnZoneDef != null)
				{
					RecognitionGraph graph = CurrentGraphVM.Graph as RecognitionGraph;
					if (graph != null)
					{
						wrappedColumnDef =
							graph.RecognizeActConfig.GetColumnDef(WrappedColumnZoneDef.ColumnDefGuid);
					}
				}
				return wrappedColumnDef;
			}
		}

		public BarcodeZoneDef WrappedBarcodeZoneDef
		{
			get
			{
				BarcodeZoneDef wrappedBarcodeZoneDef = null;
				if (Element is PCElementVM<ZoneDef, Zone>)
				{
					PCElementVM<ZoneDef, Zone> elem = Element as PCElementVM<ZoneDef, Zone>;
					if (elem.Model.Definition is BarcodeZoneDef)
					{
						wrappedBarcodeZoneDef = elem.Model.Definition as BarcodeZoneDef;
					}
				}
				return wrappedBarcodeZoneDef;
			}
		}

		/// <summary>
		/// Returns an empty list when no zone is selected.
		/// </summary>
		internal List<XmlItem> GetTargetedXmlItems()
		{
			List<XmlItem> items = new List<XmlItem>();
			if (this.ElementWrapsZone)
			{
				items = GetTargetedXmlItems(this.WrappedZone);
			}
			return items;
		}

		/// <summary>
		/// Empty unless the graph is a recognition graph, in which case the config lists the XML
		/// items that the zone targets.
		/// </summary>
		internal List<XmlItem> GetTargetedXmlItems(Zone zone)
		{
			List<XmlItem> items = new List<XmlItem>();
			if (this.CurrentGraphVM.Graph is RecognitionGraph)
			{
				RecognitionGraph graph = this.CurrentGraphVM.Graph as RecognitionGraph;
				items = graph.RecognizeActConfig.GetTargetedXmlItems(zone);
			}
			return items;
		}

		/// <summary>
		/// Indexing-based editors get the zone-name caption first; otherwise barcode zones and item
		/// zones get their own captions, and anything else gets an empty string.
		/// </summary>
		public string ZoneNameLabel
		{
			get
			{
				string zoneNameLabel = string.Empty;

				if (editorVM.Model is IndexingBaseEditorModel)
				{
					zoneNameLabel = App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtZoneName");
				}
				else if (ElementWrapsBarcodeZone)
				{
					zoneNameLabel = App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtTheZoneWithName");
				}
				else if (ElementWrapsItemZone)
				{
					zoneNameLabel = App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtTheTextOfTheZoneWithName");
				}

				return zoneNameLabel;
			}
		}

		/// <summary>
		/// The indexing editor shows a plain barcode-type caption; other editors show the "contains
		/// barcode of type" caption.
		/// </summary>
		public string BarcodeTypeLabel
		{
			get
			{
				if (editorVM.Model is IndexingEditorModel)
				{
					return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtBarcodeType");
				}

				return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtContainsBarcodeOfType");
			}
		}

		public Visibility BarcodeVisibility
		{
			get
			{
				if (ElementWrapsBarcodeZone)
				{
					return Visibility.Visible;
				}

				return Visibility.Collapsed;
			}
		}

		#endregion

		#region RecognitionFormEditorVM moved

		/// <summary>
		/// Built once and kept for the life of this instance.
		/// </summary>
		public BulkObservableCollection<OperandWrapper> OperandList
		{
			get
			{
				if (_operandList == null)
				{
					_operandList = new BulkObservableCollection<OperandWrapper>();
					_operandList.AddRange(PopulateOperands());
				}
				return _operandList;
			}
		}

		/// <summary>
		/// Six operands at indices 0 to 5 in this order, for example Table at 5;
		/// SelectedOperandIndex values are positions in this list.
		/// </summary>
		private List<OperandWrapper> PopulateOperands()
		{
			return new List<OperandWrapper>()
			{
				new OperandWrapper(TextRuleOperands.Contains),
				new OperandWrapper(TextRuleOperands.Equals),
				new OperandWrapper(TextRuleOperands.ContainsNot),
				new OperandWrapper(TextRuleOperands.EqualsNot),
				new OperandWrapper(TextRuleOperands.ImageArea),
				new OperandWrapper(TextRuleOperands.Table)
			};
		}

		/// <summary>
		/// For a rule with a RuleElementM, the getter returns the position of the rule's operand,
		/// or 0 when it is not in the list. The setter ignores non-rules, a missing model and
		/// negative values. It writes the chosen operand and re-notifies the two text visibilities
		/// that depend on it.
		/// </summary>
		public int SelectedOperandIndex
		{
			get
			{
				if (Element != null && Element.ENT == ElementNodeType.Rule)
				{
					PCElementVM<ZoneDef, Zone> z =
						Element as PCElementVM<ZoneDef, Zone>;
					RuleElementM ruleElemM = z.Model as RuleElementM;
					if (ruleElemM != null)
					{
						for (int i = 0; i < OperandList.Count; ++i)
						{
							if (OperandList[i].Operand == ruleElemM.Rule.Operand)
								return i;
						}
					}
				}
				return 0;
			}
			set
			{
				if (Element != null && Element.ENT == ElementNodeType.Rule)
				{
					PCElementVM<ZoneDef, Zone> z =
						Element as PCElementVM<ZoneDef, Zone>;
					RuleElementM ruleElemM = z.Model as RuleElementM;

					if (ruleElemM == null || value < 0)
					{
						return;
					}

					ruleElemM.Rule.Operand = OperandList[value].Operand;

					RaisePropertyChanged(RecognizedTextVisibilityPropertyName);
					RaisePropertyChanged(ResetRecognizedTextVisibilityPropertyName);
				}
			}
		}
		#endregion RecognitionFormEditorVM moved
		#endregion "View & Elements Management"


		/// <summary>
		/// A new sample document can change zone results, so a selected zone's model re-notifies
		/// all of its properties; other selections are left alone.
		/// </summary>
		public void OnSampleDocumentSet()
		{
			if (Element != null && Element is PCElementVM<ZoneDef, Zone>)
			{
				PCElementVM<ZoneDef, Zone> z =
						Element as PCElementVM<ZoneDef, Zone>;
				(z.Model as ZoneElementM).RaiseAllPropertiesChanged();
				return;
			}
		}
	}
}
