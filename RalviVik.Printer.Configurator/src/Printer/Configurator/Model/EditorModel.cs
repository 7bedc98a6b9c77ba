/*
 * Base model for the page-based graphical editors of the printer configurator. It holds one graph
 * per page of the configuration's sample document and keeps the graph count, the page images and
 * the tool-button states in step with that document. Sample documents come from a file dialog or a
 * web basket. Platform service models upload and render them, their callbacks finish the work on
 * the UI dispatcher, and the document is also opened on the recognition service. Anchor nodes
 * drive a search round trip: creating a node or an outside property change starts a search,
 * OnAnchorFound compares the result with the node, and dialog callbacks then move, keep or delete
 * the anchor. The pending* fields carry that anchor state across the asynchronous steps until
 * ClearPendingAnchor resets them, and messenger registrations link this model to the other
 * editors.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

using RalviVik.WAFServices.DataContracts.Common; // for MeasuredRectangle
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;

using RalviVik.Silverlight.Controls4;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Silverlight.GraphicalEditing4.Rules;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.ViewModel.GraphicalEditor;
using RalviVik.Printer.Configurator.Popups;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Model.PlatformServices;
using RalviVik.Printer.Configurator.Helpers;



namespace RalviVik.Printer.Configurator.Model
{
	#region EditorModel

	/// <summary>
	///  Model class to store configuration of a Configuration graphical editor.
	/// </summary>
	public abstract class EditorModel : RalviVik.Silverlight.GraphicalEditing4.Model
	{
		#region Constructor -------------------------------------------------------------

		/// <summary>
		/// The pending graph index starts at -1, which means no page change is waiting to be
		/// handled. The metadata command's CanExecute reads the virtual IsMetadataButtonEnabled, so
		/// subclasses decide when the button is clickable, and UpdateMetadataButton makes the
		/// command re-query it.
		/// </summary>
		public EditorModel(PrinterConfiguration configuration)
		{
			this.configuration = configuration;
			PendingNewGraphIndex = -1;
			MetadataButtonClickedCmd = new RelayCommand(OnMetadataButtonClicked, CanClickMetadataButton);
		}

		//destructor
		~EditorModel()
		{
			// On finalization, the four messenger registrations made in AttachEventHandlers are
			// removed, followed by the base handlers.
			DetachEventHandlers();
		}

		#endregion



		#region MetadataButton ----------------------------------------------------------

		/// <summary>
		/// Bound command for the metadata button; executing it calls the virtual
		/// OnMetadataButtonClicked, which does nothing in this class.
		/// </summary>
		public RelayCommand MetadataButtonClickedCmd { get; set; }

		protected virtual void OnMetadataButtonClicked()
		{
		}

		private bool CanClickMetadataButton()
		{
			return IsMetadataButtonEnabled;
		}

		#endregion



		#region Properties --------------------------------------------------------------

		public PrinterConfiguration Configuration { get { return configuration; } }

		#endregion





		#region MessageHandling ---------------------------------------------------------

		/// <summary>
		/// Subscribes to node creation, anchor property changes, imported document type changes and
		/// sample-document changes. Each registration here needs a matching Unregister in
		/// DetachEventHandlers, or the handler stays registered with the messenger.
		/// </summary>
		protected override void AttachEventHandlers()
		{
			base.AttachEventHandlers();

			Messenger.Default.Register<NodeCreatedEventArgs>(this, OnNodeCreated);
			Messenger.Default.Register<AnchorPropertyChangedArgs>(this, OnAnchorPropertyChanged);
			Messenger.Default.Register<ImportedDocTypesChangedEventArgs>(this, OnImportedDocTypesChanged);
			Messenger.Default.Register<SampleDocumentSetEventArgs>(this, OnSampleDocumentSetMessageReceived);
		}

		protected override void DetachEventHandlers()
		{
			Messenger.Default.Unregister<NodeCreatedEventArgs>(this, OnNodeCreated);
			Messenger.Default.Unregister<AnchorPropertyChangedArgs>(this, OnAnchorPropertyChanged);
			Messenger.Default.Unregister<ImportedDocTypesChangedEventArgs>(this, OnImportedDocTypesChanged);
			Messenger.Default.Unregister<SampleDocumentSetEventArgs>(this, OnSampleDocumentSetMessageReceived);

			base.DetachEventHandlers();
		}
		
		#endregion

		
		
		
		/// <summary>
		/// Reads the editor's type definition XML from a resource embedded in the executing
		/// assembly. The base class fills in the type properties before the definition is returned,
		/// and resourcePath must name an existing manifest resource.
		/// </summary>
		protected override ModelTypeDefinition DeserializeModelTypeDefinition(string resourcePath)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ModelTypeDefinition));
			Stream t = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourcePath);
			ModelTypeDefinition typeDefinition = (ModelTypeDefinition)serializer.Deserialize(XmlReader.Create(t));

			base.PopulateTypeProperties(typeDefinition);

			return typeDefinition;
		}

		/// <summary>
		/// Tries Type.GetType first and falls back to the base lookup only when that returns null.
		/// A null result, or any exception from either step, is turned into a ModelTypeException
		/// that names the type, so callers see one exception type for every failed lookup.
		/// </summary>
		protected override Type GetTypeByName(string typeName)
		{
			Type type = null;
			bool exceptionThrown = false;
			try
			{
				// avoid complicated lookup in default module
				type = System.Type.GetType(typeName);	

				if (type == null)
				{
					type = base.GetTypeByName(typeName);
				}
			}
			catch (Exception)
			{
				exceptionThrown = true;
			}

			if (type == null || exceptionThrown)
			{
				throw new ModelTypeException(
					string.Format(
						"Could not find the Type specified by the name '{0}'. Please check the ModelTypeDefinition xml file for this graphical editor!",
						typeName
					)
				);
			}

			return type;
		}
		
		
		public override Validator CreateValidator()
		{
			return new EditorModelValidator(this);
		}


		/// <summary>
		/// Imported document types feed the edit-tool condition in UpdateFunctionToolButtons, so a
		/// change re-evaluates the tool states.
		/// </summary>
		private void OnImportedDocTypesChanged(ImportedDocTypesChangedEventArgs args)
		{
			this.UpdateFunctionToolButtons();
		}

		private void OnSampleDocumentSetMessageReceived(SampleDocumentSetEventArgs args)
		{
			// Only messages from another editor model act here. This model's own broadcast comes
			// from FinalizeNewSampleDocument, which has already flagged its own recognition graphs
			// before sending.
			if (args.EditorModel != this)
			{
				// the InvoiceEditorModel and the DocumentEditorModel share the same RecognitionGraph,
				// so when the one EditorModel registered for this message sets a new sample doc,
				// the other EditorModel may have to refresh the RecognitionGraph's elements (e.g. barcode zones)
				// using the new sample doc in its next refresh
				foreach (Graph graph in this.Graphs)
				{
					if (graph is RecognitionGraph)
					{
						(graph as RecognitionGraph).MustRefreshElements = true;
					}
				}
			}
		}


		/// <summary>
		/// True only when the current graph is a printer graph and the sample document has a page
		/// at its index. With a page count of 3, graph index 2 gives true and index 3 gives false.
		/// With no current graph or no sample document, the value is false.
		/// </summary>
		public bool HavePageWithImageData
		{
			get
			{
				bool pageWithImageDataExists = false;
				
				if (CurrentGraph != null && CurrentGraph is PrinterGraph)
				{
					RalviVik.WAFServices.DataContracts.Common.EmbeddedFile sampleDocument = this.Configuration.GetSampleDocument();
					
					pageWithImageDataExists = (sampleDocument != null && CurrentGraph.Index < sampleDocument.MetaData.PageCount);
				}

				return pageWithImageDataExists;
			}
		}

		/// <summary>
		/// Subclasses may widen what counts as a page. The base answer is HavePageWithImageData,
		/// and the value gates the zoom, pan and edit tools in UpdateFunctionToolButtons.
		/// </summary>
		public virtual bool HavePage
		{
			get
			{
				return (HavePageWithImageData);
			}
		}

		/// <summary>
		/// Default for editors without virtual pages; while this is true, UpdateFunctionToolButtons
		/// keeps the delete tool disabled.
		/// </summary>
		public virtual bool CurrentPageIsVirtual
		{
			get
			{
				return false;
			}
		}

		public virtual bool ContainsVirtualPage
		{
			get
			{
				return false;
			}
		}


		/// <summary>
		/// Base editors have no usable metadata button; this value is what CanClickMetadataButton
		/// returns to the command.
		/// </summary>
		public virtual bool IsMetadataButtonEnabled
		{
			get
			{
				return (false);
			}
		}

		/// <summary>
		/// In the base class the getter is fixed at false and the setter discards the value.
		/// </summary>
		public virtual bool IsMetadataButtonChecked
		{
			get
			{
				return false;
			}
			set {}
		}


		/// <summary>
		/// Sets the enabled state of the zoom, pan, select and delete buttons on the model's view
		/// model; each button is only touched when its view model exists.
		/// </summary>
		internal void UpdateFunctionToolButtons()
		{
			List<string> importDocTypes = Locator.CurrentMode.CurrentImportDocTypes;

			// The licence flag starts true and is cleared in two cases: separation or indexing
			// editors in web capture mode without the "BarcodeAndForms" licence, and overlay
			// editors in every mode.
			bool haveLicenseForFunction = true;

            if (Locator.CurrentMode.Config.SourceType == DocumentSourceType.WebCapture)
			{
                if (this is SeparationEditorModel || this is IndexingEditorModel)
				{
					if (!Locator.CurrentMode.HaveLicense("BarcodeAndForms"))
					{
						haveLicenseForFunction = false;
					}
				}
			}

			if (this is OverlayEditorModel)
            {
                haveLicenseForFunction = false;
            }


			// The navigation tools (zoom and pan) depend only on HavePage, not on the licence or
			// the imported document types.
			if (this.ModelVM.Tools.ZoomInToolButtonVM != null)
			{
				this.ModelVM.Tools.ZoomInToolButtonVM.IsEnabled = HavePage;
			}

			if (this.ModelVM.Tools.ZoomOutToolButtonVM != null)
			{
				this.ModelVM.Tools.ZoomOutToolButtonVM.IsEnabled = HavePage;
			}

			if (this.ModelVM.Tools.ZoomToFitPageToolButtonVM != null)
			{
				this.ModelVM.Tools.ZoomToFitPageToolButtonVM.IsEnabled = HavePage;
			}

			if (this.ModelVM.Tools.ZoomToFitWidthToolButtonVM != null)
			{
				this.ModelVM.Tools.ZoomToFitWidthToolButtonVM.IsEnabled = HavePage;
			}

			if (this.ModelVM.Tools.PanToolButtonVM != null)
			{
				this.ModelVM.Tools.PanToolButtonVM.IsEnabled = HavePage;
			}

			// The edit tools need all three conditions. First, the imported document types are
			// null or exactly one entry equal to DocType.Invoice's name. Second, the licence flag
			// holds. Third, a page is available. A list with the invoice type plus one other type
			// gives false even when licensed.
			bool editToolsEnabled = ((importDocTypes == null) || (importDocTypes.Contains(DocType.Invoice.ToString()) && importDocTypes.Count == 1))
				&& 	haveLicenseForFunction
				&&  HavePage;

			if (this.ModelVM.Tools.SelectToolButtonVM != null)
			{
				this.ModelVM.Tools.SelectToolButtonVM.IsEnabled = editToolsEnabled;
			}

			if (this.ModelVM.Tools.DeleteToolButtonVM != null)
			{
				// Delete also stays off on a virtual page.
				this.ModelVM.Tools.DeleteToolButtonVM.IsEnabled = editToolsEnabled && !this.CurrentPageIsVirtual;
			}
		}

		
		#region Anchor Handling

		private void OnAnchorPropertyChanged(AnchorPropertyChangedArgs args)
		{
			// Messages whose sender is any EditorModel are ignored. This model sends
			// AnchorPropertyChangedArgs with itself as sender after renaming an anchor or changing
			// its box or scope, so this filter keeps those messages from starting another search.
			// Messages from other senders start a new search for the changed anchor on the graph
			// that holds it.
			if (!(args.Sender is EditorModel))
			{
				Graph graph = FindGraphOfAnchor(args.Anchor);

				if (graph != null)
				{
					// FindGraphOfAnchor only returns recognition graphs, so this cast yields the
					// graph found.
					RecognitionGraph recGraph = graph as RecognitionGraph;

					SmartAnchorNode anchorNode = recGraph.GetSmartAnchorNode(args.Anchor);
					NodeVM anchorNodeVM = recGraph.GraphVM.GetNodeVM(anchorNode);
					
					AnchorDef anchorDef = recGraph.RecognizeActConfig.FindElementDef(args.Anchor.DefGuid) as AnchorDef;
					// The recognition anchor uses the anchor's Guid as id together with its
					// current definition, so the search runs with the changed properties.
					RecAnchor recAnchor = new RecAnchor(args.Anchor.Guid.ToString(), anchorDef);
					
					// OnAnchorFound and the dialog callbacks read these pending fields later. The
					// page number is one-based (graph index + 1), and pendingRecZone is not
					// touched on this path.
					this.pendingAnchorNodeVM = anchorNodeVM;
					this.pendingRecAnchor = recAnchor;
					this.pendingAnchorPageNumber = recGraph.Index + 1;

					// UI state changes go through the dispatcher, as everywhere in this class. The
					// search below starts at once, without waiting for this delegate to run.
					Deployment.Current.Dispatcher.BeginInvoke(
						delegate()
						{
							Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Visible;
							
							this.pendingAnchorNodeVM.ProcessingState = ProcessingState.Processing;
						}
					);

					// The search result comes back through OnAnchorFound.
					FindAnchorModel findAnchorModel = new FindAnchorModel(
						Locator.RecognitionService, 
						this.pendingAnchorNodeVM,
						this.pendingRecAnchor,
						OnAnchorFound);
					
					findAnchorModel.Execute();
				}
			}
		}
		
		/// <summary>
		/// Returns the first recognition graph that contains the anchor, or null when none does;
		/// other graph kinds are skipped.
		/// </summary>
		private Graph FindGraphOfAnchor(RalviVik.Jobs.Config.Anchor anchor)
		{
			Graph graph = null;
			
			foreach (Graph g in this.Graphs)
			{
				if (g is RecognitionGraph)
				{
					RecognitionGraph recGraph = g as RecognitionGraph;
					if (recGraph.ContainsAnchor(anchor))
					{
						graph = g;
						break;
					}
				}
			}

			return (graph);
		}

		private void OnNodeCreated(NodeCreatedEventArgs args)
		{
			// Reacts only to anchor nodes created on the current graph. It gives the anchor's
			// definition a document-wide search strategy, so the first search may find the anchor
			// text on any page. One service call then recognises the node's area and searches for
			// the anchor.
			if (CurrentGraph == args.GraphVM.Graph && args.NodeVM.Node is SmartAnchorNode)
			{
				SmartAnchorNode anchorNode = args.NodeVM.Node as SmartAnchorNode;
				RecognitionGraph recGraph = anchorNode.Graph as RecognitionGraph;

				// The definition object is changed in place, so everything else that holds it sees
				// the new strategy.
				AnchorDef anchorDef = recGraph.RecognizeActConfig.FindElementDef(anchorNode.Anchor.DefGuid) as AnchorDef;
				anchorDef.SearchStrategy = SearchInDocumentFactory.Create();

				string id = anchorNode.Anchor.Guid.ToString();
				RecAnchor recAnchor = new RecAnchor(id, anchorDef);

				// The zone limits recognition to the node's page. The page number is graph index +
				// 1, so a node on graph index 0 is recognised on page 1. The bounding box copies
				// the node's position and size.
				ItemZoneDef itemZoneDef = ItemZoneDefFactory.Create();
				SearchOnPage searchOnPage = itemZoneDef.SearchStrategy;
				searchOnPage.PageNumber = (uint)(args.GraphVM.Index + 1);
				
				MeasuredRectangle boundingBox = new MeasuredRectangle();
				boundingBox.Top = anchorNode.Top;
				boundingBox.Left = anchorNode.Left;
				boundingBox.Width = anchorNode.Width;
				boundingBox.Height = anchorNode.Height;
				boundingBox.Unit = LengthUnit.Inch;

				// The zone uses the anchor's Guid as its id. The value 150 passed here is the same
				// one OnAnchorFound passes to ConvertAbsToPix when it converts the found box.
				RecZone recZone = new RecZone(id, itemZoneDef, boundingBox, 150);
				
				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Visible;
						
						args.NodeVM.ProcessingState = ProcessingState.Processing;
					}
				);

				// Setting pendingRecZone marks a search that began with a newly created node;
				// OnAnchorFound compares the found position with the node's position only while
				// this field is non-null. pendingAnchorNodeVM is not set here; OnAnchorFound takes
				// it from the result.
				this.pendingRecAnchor = recAnchor;
				this.pendingRecZone = recZone;
				
				RecognizeAndFindAnchorModel recognizeAndFindAnchorModel = new RecognizeAndFindAnchorModel(
					Locator.RecognitionService,
					args.NodeVM, 
					recZone,
					recAnchor, 
					OnAnchorFound);
				
				recognizeAndFindAnchorModel.Execute();
			}
		}

		
		/// <summary>
		/// Handles every anchor search result: from node creation, from property changes and from
		/// the keep-and-search-again choice. It hides the busy indicator. On success it renames a
		/// new anchor after its recognised text, then either accepts the position, asks the user
		/// about an anchor that moved on the same page, or asks what to do with an anchor found on
		/// another page. On failure the node goes into the error state.
		/// </summary>
		private void OnAnchorFound(FindAnchorResult result)
		{
			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Collapsed;
				}
			);

			if (result.Error == null)
			{
				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						result.NodeVM.ProcessingState = ProcessingState.Idle;
						result.NodeVM.ErrorMessage = string.Empty;
					}
				);

				// The button captions are loaded once here because they appear both as dialog
				// buttons and inside the formatted secondary texts.
				string moveBtnText = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_btnMoveAnchor");
				string keepBtnText = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_btnKeepAnchor");
				string deleteBtnText = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_btnDeleteAnchor");
				string title = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_txtAnchorConfiguration");
				
				string anchorText = result.AnchorText;
				// Both numbers are one-based: the found page comes from the result's page index,
				// the current page from the node's graph index.
				int anchorFoundPageNumber = result.PageIndex + 1;
				int anchorCurrentPageNumber = result.NodeVM.GraphVM.Index + 1;

				// Converted with the same value 150 that OnNodeCreated gave the recognition zone;
				// this converted box is what the node and its anchored zones receive when the move
				// is accepted.
				MeasuredRectangle boundingBoxPix = result.BoundingBox.ConvertAbsToPix(150);

				// Stored for the two confirmation callbacks, which run only after the user
				// answers.
				this.pendingAnchorNodeVM = result.NodeVM;
				this.pendingAnchorBoundingBox = boundingBoxPix;
				this.pendingAnchorPageNumber = anchorFoundPageNumber;

				SmartAnchorNode anchorNode = result.NodeVM.Node as SmartAnchorNode;
				RecognitionGraph previousGraph = anchorNode.Graph as RecognitionGraph;
				RalviVik.Jobs.Config.Anchor anchor = anchorNode.Anchor;
				AnchorDef anchorDef = previousGraph.RecognizeActConfig.FindElementDef(anchor.DefGuid) as AnchorDef;

				// A new anchor is named after its recognised text with one trailing colon removed,
				// and EnsureUniqueAnchorName then makes the name unique; "Total:" becomes "Total".
				// Text that is only ":" becomes empty, and the name stays unchanged.
				if (result.IsNewAnchor && !string.IsNullOrEmpty(anchorText))
				{
					if (anchorText[anchorText.Length - 1] == ':')
					{
						anchorText = anchorText.Substring(0, anchorText.Length - 1);
					}

					if (anchorText.Length > 0)
					{
						string newAnchorName = previousGraph.RecognizeActConfig.EnsureUniqueAnchorName(anchorText);
						anchorDef.Name = newAnchorName;
						
						// notify service param editor
						var args2 = new AnchorPropertyChangedArgs();
						// The rename message carries this model as sender, so
						// OnAnchorPropertyChanged in every editor model skips it.
						args2.Anchor = anchorNode.Anchor;
						args2.ChangedProperty = PropertyType.Name;
						args2.ID = anchorNode.Anchor.DefGuid;
						args2.NewProperty = newAnchorName;
						args2.PageIndex = (uint)previousGraph.Index;
						args2.Sender = this;
						Messenger.Default.Send(args2);
					}
				}

				// if the anchor was found on the same page as when user inserted it
				if (anchorFoundPageNumber == anchorCurrentPageNumber)
				{
					// ask the user to move the anchor within the same page
					// when there is at least one of the following cases:
					// - the anchor bounding box provided by the recognition service is different from the present position
					// - the anchor search is parametrized to search on a different page
					//   although the new anchor search position did not change

					if (this.pendingRecZone != null)
					{
						// The node's current box is built in the found box's unit, because both
						// helpers below throw when the units differ.
						MeasuredRectangle boundingBoxCurrentPix = new MeasuredRectangle();
						boundingBoxCurrentPix.Top = anchorNode.Top;
						boundingBoxCurrentPix.Left = anchorNode.Left;
						boundingBoxCurrentPix.Width = anchorNode.Width;
						boundingBoxCurrentPix.Height = anchorNode.Height;
						boundingBoxCurrentPix.Unit = boundingBoxPix.Unit;

						// The anchor counts as unmoved when the found box lies inside the node's
						// box or the top-left corners are less than 100 apart. Corners at (0,0)
						// and (60,80) are exactly 100 apart and lead to the dialog unless the box
						// is contained. Corners at (0,0) and (30,40) are 50 apart, so the anchor
						// is kept and its box is still set to the found box.
						double anchorMoveDistance = CalcRectOriginDistance(boundingBoxPix, boundingBoxCurrentPix);

						if (IsRectWithinRect(boundingBoxPix, boundingBoxCurrentPix) || anchorMoveDistance < 100)
						{
							// the anchor did not move, so we keep it

							SetAnchorBoundingBox(previousGraph, result.NodeVM, boundingBoxPix);
						}
						else
						{
							// show custom confirm dialog to ask the user what to do with the anchor that 'moved',
							// either delete it or move it to its new position

							string mainText = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_txtAnchorAtDifferentPosition_main");
							// The secondary text is formatted with the anchor text and the move
							// and delete captions.
							string secText = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_txtAnchorAtDifferentPosition_sec", anchorText, moveBtnText, deleteBtnText);

							Deployment.Current.Dispatcher.BeginInvoke(
								delegate()
								{
									// Only two buttons are offered here.
									// OnMoveAnchorWithinPageConfirmationClosed treats a Right
									// result as a move and any other result as a delete.
									Locator.DialogService.ShowConfirmation(
										title,
										mainText,
										secText,
										moveBtnText, 
										deleteBtnText,
										null, 
										OnMoveAnchorWithinPageConfirmationClosed);
								}
							);
						}
					}
					else
					{
						// pendingRecZone is null when no search from node creation is pending, for
						// example after a property-change search; the found box is then applied
						// without asking.
						SetAnchorBoundingBox(previousGraph, result.NodeVM, boundingBoxPix);
					}
				}
				else
				{
					// else, i.e. 
					// - if the anchor was found on a different page as when user inserted it,
					// ask the user to move the anchor, either delete it, or keep it on the currently displayed page

					string anchoredZones = string.Empty;

					// Collects the zones anchored to this anchor and the table zones that use it
					// as end anchor, so the dialog can name what depends on it.
					List<RalviVik.Jobs.Config.Zone> anchoredZoneList = previousGraph.GetAnchoredZones(anchorNode.Anchor);
					List<TableZone> anchoredTableZoneList = previousGraph.GetEndAnchoredTableZones(anchorNode.Anchor);
					if ((anchoredZoneList.Count > 0) || (anchoredTableZoneList.Count > 0))
					{
						BulletedList bulletedList = new BulletedList();
						// Names are added only once, so two zones that share a definition name
						// appear once in the list.
						foreach (Zone zone in anchoredZoneList)
						{
							ZoneDef zoneDef = previousGraph.RecognizeActConfig.FindElementDef(zone.DefGuid) as ZoneDef;

							if (!bulletedList.Contains(zoneDef.Name))
							{
								bulletedList.Add(zoneDef.Name);
							}
						}
						foreach (TableZone tableZone in anchoredTableZoneList)
						{
							ZoneDef zoneDef = previousGraph.RecognizeActConfig.FindElementDef(tableZone.DefGuid) as ZoneDef;
							
							if (!bulletedList.Contains(zoneDef.Name))
							{
								bulletedList.Add(zoneDef.Name);
							}
						}
						
						string bulletedListText = bulletedList.FormattedText;
						// The message variant depends on which kinds of dependent zones exist:
						// sec2 for plain zones only, sec3 for table zones only, sec4 for both.
						// With neither kind, anchoredZones stays empty.
						if (anchoredTableZoneList.Count == 0)
						{
							anchoredZones = "\n" + App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_txtAnchorOnDifferentPage_sec2", bulletedListText);
						}
						else if (anchoredZoneList.Count == 0)
						{
							anchoredZones = "\n" + App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_txtAnchorOnDifferentPage_sec3", bulletedListText);
						}
						else
						{
							anchoredZones = "\n" + App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_txtAnchorOnDifferentPage_sec4", bulletedListText);
						}
					}
					
					string searchInRange = string.Empty;
					string searchInReverse = string.Empty;
					// In forward order the message gives the pages counted from the first page.
					int searchScopeStart = anchorCurrentPageNumber;
					int searchScopeEnd = anchorFoundPageNumber;
					
					SearchInDocument searchInDocument = anchorDef.SearchStrategy as SearchInDocument;

					// The strategy is read as the SearchInDocument that OnNodeCreated assigns. In
					// reverse page order the numbers are counted from the last page: with 5
					// graphs, current page 2 and found page 4 become 4 and 2, and extra phrases
					// say the count runs from the end.
					if (searchInDocument.Direction.PageOrder == PageOrderType.ReverseOrder)
					{
						searchInReverse = " " + App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtFromLastToFirstPage");
						searchInRange = " " + App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtCountedFromEnd");

						// calculate range for reverse page order
						searchScopeStart = previousGraph.Model.Graphs.Count - anchorCurrentPageNumber + 1;
						searchScopeEnd = previousGraph.Model.Graphs.Count - anchorFoundPageNumber + 1;
					}

					string mainText = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_txtAnchorOnDifferentPage_main");
					// The format arguments are the anchor text, the found and current page
					// numbers, the three captions, the zone list and the reverse-order phrases.
					string secText = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_txtAnchorOnDifferentPage_sec", 
						anchorText, searchScopeEnd, searchScopeStart, moveBtnText, keepBtnText, deleteBtnText,
						anchoredZones, searchInRange, searchInReverse);

					Deployment.Current.Dispatcher.BeginInvoke(
						delegate()
						{
							// Three buttons are offered: move, keep and delete. The callback maps
							// a Right result, an Apply result and any other result to these three
							// choices.
							Locator.DialogService.ShowConfirmation(
								title,
								mainText,
								secText,
								moveBtnText, 
								keepBtnText,
								deleteBtnText, 
								OnMoveAnchorToDifferentPageConfirmationClosed);
						}
					);
				}
			}
			else
			{
				// The error shows in two places. The node gets the error state and a tooltip
				// message ending with the detail text, and an error dialog also opens. When the
				// recognition service has no PDF open, the dialog adds a note that it is not
				// ready. The pending fields are left as they are.
				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						result.NodeVM.ProcessingState = ProcessingState.Error;

						string nodeVMErrMsg = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAnchorError");
						string dlgErrMsg = MessageHelper.GetAnchorErrorText(result);
						nodeVMErrMsg += "\n" + dlgErrMsg;
						
						result.NodeVM.ErrorMessage = nodeVMErrMsg;
						
						string okBtnText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
						string dlgHdr = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
						string mainText = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_txtAnchorError");
						
						if (!Locator.RecognitionService.IsPdfOpen)
						{
							dlgErrMsg += "\n\n" + App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_txtRecognitionServiceNotReady");
						}

						Locator.DialogService.ShowError(dlgHdr,	mainText, dlgErrMsg, okBtnText, null);
					}
				);
			}
		}

		private void OnMoveAnchorWithinPageConfirmationClosed(INotificationMessageArgs args)
		{
			// The graph is looked up by the pending node's graph index. A Right result applies the
			// found box stored by OnAnchorFound through SetAnchorBoundingBox, which also clears
			// the pending state. Any other result deletes the anchor node.
			int graphIndex = this.pendingAnchorNodeVM.GraphVM.Index;
			RecognitionGraph recGraph = this.Graphs[graphIndex] as RecognitionGraph;

			if (args.DialogResult == NotificationWindowButtonType.Right)
			{
				SetAnchorBoundingBox(recGraph, this.pendingAnchorNodeVM, this.pendingAnchorBoundingBox);
			}
			else
			{
				// delete anchor with all anchored zones and table zones

				recGraph.DeleteNode(this.pendingAnchorNodeVM.Node);
			}
		}

		private void OnMoveAnchorToDifferentPageConfirmationClosed(INotificationMessageArgs args)
		{
			// Right moves the anchor to the found page, Apply keeps it and narrows its search to
			// the current page, and any other result deletes it. The first and last branches clear
			// the pending state; Apply keeps it because OnAnchorFound needs it again.
			if (args.DialogResult == NotificationWindowButtonType.Right)
			{
				// detach the zones from the original anchor, delete it
				// and create a new anchor node on the page where the anchor was found

				SmartAnchorNode anchorNode = this.pendingAnchorNodeVM.Node as SmartAnchorNode;
				RalviVik.Jobs.Config.Anchor anchor = anchorNode.Anchor;
				// The current graph comes from the node's graph view model, and the found graph
				// from the one-based page number stored by OnAnchorFound.
				int currGraphIndex = this.pendingAnchorNodeVM.GraphVM.Index;
				RecognitionGraph currGraph = this.Graphs[currGraphIndex] as RecognitionGraph;
				int foundGraphIndex = this.pendingAnchorPageNumber - 1;
				RecognitionGraph foundGraph = this.Graphs[foundGraphIndex] as RecognitionGraph;

				// These values are copied before DeleteNode and ClearPendingAnchor run below.
				double boundingBoxPixLeft = this.pendingAnchorBoundingBox.Left;
				double boundingBoxPixTop = this.pendingAnchorBoundingBox.Top;
				double boundingBoxPixWidth = this.pendingAnchorBoundingBox.Width;
				double boundingBoxPixHeight = this.pendingAnchorBoundingBox.Height;

				// Image area of the current page, passed to the anchor changes below.
				Area imageSize = currGraph.FaceSample.Image.Area;

				// The zones are found through the old anchor, so they must be detached before its
				// node is deleted. Plain zones are switched to AnchorType.None, and table zones
				// have their end anchor changed with null passed as the anchor.
				List<RalviVik.Jobs.Config.Zone> anchoredZoneList = currGraph.GetAnchoredZones(anchor);
					
				foreach (RalviVik.Jobs.Config.Zone zone in anchoredZoneList)
				{
					currGraph.RecognizeActConfig.ChangeZoneAnchor(imageSize, currGraphIndex, zone, AnchorType.None, null);
				}
				
				List<TableZone> anchoredTableZoneList = currGraph.GetEndAnchoredTableZones(anchor);
				
				foreach (TableZone tableZone in anchoredTableZoneList)
				{				
					currGraph.RecognizeActConfig.ChangeTableZoneEndAnchor(imageSize, currGraphIndex, tableZone, AnchorType.StartAndEndAnchor, null);
				}
				
				// create new anchor node on found page
				RalviVik.Jobs.Config.Anchor newAnchor = AnchorFactory.Create();
				
				// The new anchor takes the found box's values.
				newAnchor.BoundingBox = new MeasuredRectangle()
				{
					Left = boundingBoxPixLeft,
					Top = boundingBoxPixTop,
					Width = boundingBoxPixWidth,
					Height = boundingBoxPixHeight,
					Unit = LengthUnit.Inch
				};
				
				// The new definition copies the search string, name and search strategy of the
				// pending recognition anchor, so a name set by the rename step and the
				// document-wide strategy carry over.
				AnchorDef newAnchorDef = AnchorDefFactory.Create();
				newAnchorDef.SearchString = this.pendingRecAnchor.AnchorDef.SearchString;
				newAnchorDef.Name = this.pendingRecAnchor.AnchorDef.Name;
				newAnchorDef.SearchStrategy = this.pendingRecAnchor.AnchorDef.SearchStrategy;

				// delete anchor with assigned anchored zones on the current page
				currGraph.DeleteNode(this.pendingAnchorNodeVM.Node);

				// add new anchor on the found page
				foundGraph.AddAnchor(newAnchor, newAnchorDef);

				// Cleared last, because the steps above still read the pending fields.
				ClearPendingAnchor();
			}
			else if (args.DialogResult == NotificationWindowButtonType.Apply)
			{
				// keep original anchor, change its SearchScope so that it searches the current page,
				// and search the anchor again

				SearchInDocument previousScope = this.pendingRecAnchor.AnchorDef.SearchStrategy as SearchInDocument;
				// The new page-bound strategy keeps the direction of the previous document-wide
				// one. In order, the page is the current index + 1. In reverse, it is counted from
				// the end as Count − Index, so with 5 graphs, index 1 (page 2) becomes 4.
				SearchOnPage currentScope = SearchOnPageFactory.Create();
				currentScope.Direction = previousScope.Direction;

				if (currentScope.Direction.PageOrder == PageOrderType.InOrder)
				{
					currentScope.PageNumber = (uint)(this.CurrentGraph.Index + 1);
				}
				else
				{
					currentScope.PageNumber = (uint)this.Graphs.Count - (uint)this.CurrentGraph.Index;
				}

				// Replaces the strategy on the definition object held by the pending recognition
				// anchor.
				this.pendingRecAnchor.AnchorDef.SearchStrategy = currentScope;
				
				// Notify the Service Parameter Editor that the search scope of the anchor changed
				var args2 = new AnchorPropertyChangedArgs();
				// Sent with this model as sender, so every editor model skips it in
				// OnAnchorPropertyChanged. PageIndex is the zero-based form of the page number
				// just set.
				args2.Sender = this;
				args2.ID = this.pendingRecAnchor.AnchorDef.Guid;
				args2.Anchor = (this.pendingAnchorNodeVM.Node as SmartAnchorNode).Anchor;
				args2.NewProperty = currentScope;
				args2.PageIndex = currentScope.PageNumber - 1;
				args2.ChangedProperty = PropertyType.SearchScope;
				Messenger.Default.Send(args2);

				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Visible;
						
						this.pendingAnchorNodeVM.ProcessingState = ProcessingState.Processing;
					}
				);

				// Searches again with the narrowed scope; the result returns to OnAnchorFound
				// while the pending state is still set.
				FindAnchorModel findAnchorModel = new FindAnchorModel(
					Locator.RecognitionService, 
					this.pendingAnchorNodeVM,
					this.pendingRecAnchor,
					OnAnchorFound);
					
				findAnchorModel.Execute();
			}
			else
			{
				// delete original anchor with all zones and table zones

				int currGraphIndex = this.pendingAnchorNodeVM.GraphVM.Index;
				// Deleting the node here does not detach the anchored zones first, unlike the move
				// branch above.
				RecognitionGraph currGraph = this.Graphs[currGraphIndex] as RecognitionGraph;

				currGraph.DeleteNode(this.pendingAnchorNodeVM.Node);
				ClearPendingAnchor();
			}
		}

		/// <summary>
		/// Resets all anchor round-trip fields; the page number goes back to -1.
		/// </summary>
		private void ClearPendingAnchor()
		{
			this.pendingAnchorNodeVM = null;
			this.pendingAnchorBoundingBox = null;
			this.pendingRecAnchor = null;
			this.pendingRecZone = null;
			this.pendingAnchorPageNumber = -1;
		}
		
		private void SetAnchorBoundingBox(
			RecognitionGraph recGraph, 
			NodeVM anchorNodeVM,
			MeasuredRectangle boundingBoxPix)
		{
			// Moves the anchor node to the found box and shifts every zone anchored to it, and
			// every table zone ending at it, by the opposite of the anchor's move. An anchor
			// moving from left 100 to 130 gives a delta of 30, and a zone at left 50 goes to 20.
			SmartAnchorNode anchorNode = anchorNodeVM.Node as SmartAnchorNode;
			RalviVik.Jobs.Config.Anchor anchor = anchorNode.Anchor;

			// The deltas are computed now, while the node still has its old position; by the time
			// the delegate runs, the node will already have moved.
			double anchorDeltaTop = boundingBoxPix.Top - anchorNode.Top;
			double anchorDeltaLeft = boundingBoxPix.Left - anchorNode.Left;
			
			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					// adjust top and left of Anchor node
					anchorNode.Top = boundingBoxPix.Top;
					anchorNode.Left = boundingBoxPix.Left;
					anchorNode.Width = boundingBoxPix.Width;
					anchorNode.Height = boundingBoxPix.Height;
					anchorNode.RaiseAllPropertiesChanged();
					
					//adjust bounding boxes of all anchored zones
					List<RalviVik.Jobs.Config.Zone> anchoredZoneList = recGraph.GetAnchoredZones(anchor);
					
					foreach (RalviVik.Jobs.Config.Zone zone in anchoredZoneList)
					{
						zone.BoundingBox.Left -= anchorDeltaLeft;
						zone.BoundingBox.Top -= anchorDeltaTop;
					}
				
					List<TableZone> anchoredTableZoneList = recGraph.GetEndAnchoredTableZones(anchor);
					
					foreach (TableZone tableZone in anchoredTableZoneList)
					{
						// For table zones only the right and bottom lengths change.
						tableZone.Right.Length -= anchorDeltaLeft;
						tableZone.Bottom.Length -= anchorDeltaTop;
					}
				
					// notify listeners of change...
					//... and send new/updtated bounding box to Service Parameter Editor
					AnchorPropertyChangedArgs args = new AnchorPropertyChangedArgs();
					// The message reads pendingRecAnchor, so the pending state must still be set
					// when this delegate runs; ClearPendingAnchor is called only after the message
					// is sent.
					args.Sender = this;
					args.ID = this.pendingRecAnchor.AnchorDef.Guid;
					args.Anchor = anchor;
					args.NewProperty = boundingBoxPix;
					args.PageIndex = (uint)anchorNodeVM.GraphVM.Index;
					args.ChangedProperty = PropertyType.BoundingBox;
					Messenger.Default.Send(args);

					ClearPendingAnchor();
				}
			);
		}

		private bool IsRectWithinRect(MeasuredRectangle containedRect, MeasuredRectangle containerRect)
		{
			// Returns true when containedRect lies fully inside containerRect, edges included; a
			// 10×10 box at (5,5) lies inside a 20×20 box at (0,0). Throws ArgumentException when
			// the units differ.
			bool isContained = false;

			if (containedRect.Unit != containerRect.Unit)
			{
				throw new ArgumentException("IsRectWithinRect can't compare two MeasuredRectangles with different units.");
			}

			if (containedRect.Top >= containerRect.Top 
				&& (containedRect.Top + containedRect.Height) <= (containerRect.Top + containerRect.Height) 
				&& containedRect.Left >= containerRect.Left 
				&& (containedRect.Left + containedRect.Width) <= (containerRect.Left + containerRect.Width))
			{
				isContained = true;
			}

			return isContained;
		}

		private double CalcRectOriginDistance(MeasuredRectangle rect1, MeasuredRectangle rect2)
		{
			// Straight-line distance between the two top-left corners; (0,0) and (3,4) give 5.
			// Sizes are ignored, and differing units throw.
			if (rect1.Unit != rect2.Unit)
			{
				throw new ArgumentException("CalcRectOriginDistance can't compare two MeasuredRectangles with different units.");
			}

			double xDistance = Math.Abs(rect1.Left - rect2.Left);
			double yDistance = Math.Abs(rect1.Top - rect2.Top);

			return Math.Sqrt(xDistance * xDistance + yDistance * yDistance);
		}
		
		#endregion



		public ViewModelLocator Locator
		{
			get
			{
				// Looked up in the application resources on every access; the value is null when
				// no "Locator" resource exists.
				ViewModelLocator locator = null;
				
				if (Application.Current.Resources.Contains("Locator"))
				{
					locator = Application.Current.Resources["Locator"] as ViewModelLocator;
				}

				return locator;
			}
		}

		
		#region Content Methods (Refresh Page, Set Sample Document)

		public override bool CanRefreshGraph()
		{
			// Refresh is offered only while the current printer graph has a sample-document page
			// behind it.
			return (HavePageWithImageData);
		}

		public override void RefreshGraph(GraphVM graphVM)
		{
			// Reopens the sample document on the recognition service, and
			// OnPdfOpenedForRecognitionRefresh then refreshes the current graph. Nothing happens
			// when any link of the configuration chain or the document data is null.
			if (graphVM != null && Configuration != null && Configuration.BusinessProcess != null
				&& Configuration.BusinessProcess.RecognizeActConfig != null 
				&& Configuration.BusinessProcess.RecognizeActConfig.Body.SampleDocument != null)
			{
				RalviVik.WAFServices.DataContracts.Common.EmbeddedFile sampleDocument = 
					Configuration.BusinessProcess.RecognizeActConfig.Body.SampleDocument;

				if (sampleDocument.Data != null)
				{
					this.OpenPdfForRecognitionRefresh(sampleDocument.Data);
				}
			}
		}
		
		public override bool CanSetSampleDocument()
		{
			// Needs a configuration and a document rendering service.
			return (Configuration != null && Locator.DocRenderingService != null);
		}

		public override void SetSampleDocument(bool fromWebBasket)
		{
			// Remembers the chosen source, so OnConfirmSetSampleDocumentClosed can go on the same
			// way after the overwrite question. With no existing sample document, selection starts
			// at once.
			this.getDocumentFromWebBasket = fromWebBasket;
			
			ProcessDefAccessor processDefAccessor = new ProcessDefAccessor(Configuration.BusinessProcess);
			RalviVik.Jobs.Config.RecognizeActConfig recognizeActConfig = processDefAccessor.RecognizeActConfig;

			if (recognizeActConfig != null && recognizeActConfig.Body.SampleDocument != null)
			{
				// ask whether to overwrite
				string btnTextLeft = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnYes");
				string btnTextRight = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnNo");
				string dlgHdr = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Confirmation");
				string mainText = App.Instance.Localization.GetLocalizedString("DWPC_ConfirmMsg_SetSampleDoc");
				string secText = App.Instance.Localization.GetLocalizedString("DWPC_ConfirmMsgSec_SetSampleDoc");
				
				Locator.DialogService.ShowConfirmation(
					dlgHdr,
					mainText,
					secText,
					btnTextLeft, 
					btnTextRight,
					null, 
					OnConfirmSetSampleDocumentClosed);
			}
			else
			{
				if (this.getDocumentFromWebBasket)
				{
					StartGetSampleDocFromWebBasket();
				}
				else
				{
					Locator.DialogService.OpenFile("PDF Files (*.pdf)|*.pdf", OnSelectSampleDocumentDlgClosed);
				}
			}
		}

		private void OnConfirmSetSampleDocumentClosed(INotificationMessageArgs notificationArgs)
		{
			// Only a Right result goes on with the remembered source; any other answer keeps the
			// existing document.
			if (notificationArgs.DialogResult == NotificationWindowButtonType.Right)
			{
				if (this.getDocumentFromWebBasket)
				{
					StartGetSampleDocFromWebBasket();
				}
				else
				{
					Locator.DialogService.OpenFile("PDF Files (*.pdf)|*.pdf", OnSelectSampleDocumentDlgClosed);
				}
			}
		}
		
		private void OnSelectSampleDocumentDlgClosed(FileInfo fileInfo)
		{
			// A null FileInfo means nothing was chosen, and nothing happens. Otherwise a
			// processing message opens, FinalizeNewSampleDocument later closes it by its id, and
			// AddSampleDocModel adds the file.
			if (fileInfo != null)
			{
				// show processing message
				string dlgHdr = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Processing");
				string mainText = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsg_UploadSampleDoc");
				this.processingDialogID = Locator.DialogService.ShowProcessingMessage(dlgHdr, mainText, string.Empty);
				
				AddSampleDocModel model = new AddSampleDocModel(
					Locator.DocRenderingService,
					this,
					fileInfo, 
					10485760L, 
					this.Configuration,
					Constants.DocumentThumbnailSize,
					OnAddSampleDocFinished);
				
				model.Execute();
			}
		}

		private void StartGetSampleDocFromWebBasket()
		{
			// Opens the basket document selector; the chosen document arrives in
			// OnSelectBasketDocFinished.
			string mainMsg = App.Instance.Localization.GetLocalizedString("DWPC_BasketDocSelectionDlg_SampleDoc_mainMsg");

			BasketDocSelector selector = new BasketDocSelector(
				mainMsg,
				Locator.DocRenderingService,
				App.Instance.ConfigSettingsService.Organization,
				100,
				10485760L,
				100,
				OnSelectBasketDocFinished);

			selector.Execute();
		}
		
		private void OnSelectBasketDocFinished(BasketDocSelectionDlgVM result)
		{
			// Returns when the selection was not applied. The processing message is shown through
			// the dispatcher, so processingDialogID is set only when that delegate runs, while the
			// download starts right away and ends in OnGetBasketDocumentFinished.
			if (! result.ApplyChanges)
			{
				return;
			}

			string basketId = result.SelectedBasket.Id;
			int docId = result.SelectedBasketDocument.Id;

			Area thumbnailArea = Constants.DocumentThumbnailSize;
			IPlatformService renderingService = Locator.DocRenderingService;
			PrinterGraph printerGraph = this.CurrentGraph as PrinterGraph;

			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					string dlgHdr = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Processing");
					string mainText = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsg_GettingBasketDoc_main");
					string secText = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsg_GettingBasketDoc");
					this.processingDialogID = Locator.DialogService.ShowProcessingMessage(dlgHdr, mainText, secText);
				}
			);

			GetBasketDocumentModel getBasketDocumentModel = new GetBasketDocumentModel(
				BasketDocPurpose.SampleDocument, 
				renderingService,
				result.SelectedBasketDocument,
				Configuration,
				printerGraph,
				basketId, docId.ToString(), 
				10485760L, 
				100, 
				thumbnailArea, 
				this.OnGetBasketDocumentFinished);

			getBasketDocumentModel.Execute();
		}

		private void OnGetBasketDocumentFinished(GetBasketDocumentResult result)
		{
			// On error no document data is passed; FinalizeNewSampleDocument returns before it
			// would use the data.
			FinalizeNewSampleDocument(result.Error == null ? result.DocFile.Data : null, result);
		}

		private void OnAddSampleDocFinished(AddSampleDocModelResult result)
		{
			FinalizeNewSampleDocument(result.SampleDocData, result);
		}

		private void FinalizeNewSampleDocument(byte[] docData, RenderingServiceResult result)
		{
			// Common end of both sample-document paths. The order matters: close the processing
			// message, stop on error, flag the recognition graphs for refresh and match the graph
			// count to the new page count. Then, on the dispatcher, open the PDF for recognition,
			// notify, broadcast and redraw.
			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					Locator.DialogService.CloseProcessingMessage(this.processingDialogID);
				}
			);

			if (result.Error != null)
			{
				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						MessageHelper.ShowServiceError(result, null);
					}
				);
				return;
			}

			// signal document change to RecognitionGraphs
			// so that they reload their overlapping elements
			foreach (Graph graph in this.Graphs)
			{
				if (graph is RecognitionGraph)
				{
					(graph as RecognitionGraph).MustRefreshElements = true;
				}
			}


			// AdaptModelToPageCount queues its graph changes on the dispatcher before the delegate
			// below is queued, so the graphs for the new page count are in place when the redraw
			// code runs.
			AdaptModelToPageCount();


			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					// open PDF for Text Recognition
					bool updateMetadata = Locator.CurrentMode.Config.MetadataSupport.SupportIndexingFromMetadata;

					// Metadata is taken from the new document only when the current mode supports
					// indexing from metadata; OnPdfOpenedForRecognition acts on this flag.
					OpenPdfForRecognition(docData, updateMetadata);
					
					// let the document receiver know the document arrived
					OnSampleDocumentSet();

					// broadcast news of new sample doc to other EditorModels
					Messenger.Default.Send(new SampleDocumentSetEventArgs(this, this));

					// let the new sample doc be rendered
					// To make this work when we have added a new sample doc to the ovelay editor as first editor,
					// we must call RaiseAllPropertiesChanged() after the newly rendered sample doc is in the PageNode
					// and don't call it before.
					PrinterGraph currentPrinterGraph = this.CurrentGraph as PrinterGraph;
					PageNode pageNode = currentPrinterGraph.GetPageNode();
					if (pageNode != null)
					{
						pageNode.RaiseAllPropertiesChanged();
					}

					// Graphs that have no viewport yet take over the current graph's viewport
					// object, and every graph's canvas size is recomputed.
					ViewPortInfo viewPortInfo = currentPrinterGraph.GraphVM.ViewPortInfo;

					foreach (GraphVM graphVM in currentPrinterGraph.GraphVM.ModelVM.GraphVMs)
					{
						if (graphVM.ViewPortInfo == null)
						{
							// copy view port info from current page
							// - e.g. so that the separation page will scroll to the right
							// when the sample document is set afterwards, i.e the indexing page is already showing
							graphVM.ViewPortInfo = viewPortInfo;
						}

						// fix lag of scroll bars
						graphVM.CanvasSizeAtScale1 = graphVM.CalculateRequiredCanvasSize();
					}
				}
			);
		}
		
		public override System.Windows.Visibility NoSampleDocGridVisibility
		{
			get
			{
				// Visible unless the main view's current configuration, not this model's
				// Configuration, has a sample document with non-empty data; a document whose data
				// array has length 0 still shows the grid.
				Visibility visibility = Visibility.Visible;

				if (Locator.Main.CurrentConfiguration != null && Locator.Main.CurrentConfiguration.Model.BusinessProcess != null)
				{
					ProcessDefAccessor processDefAccessor = new ProcessDefAccessor(Locator.Main.CurrentConfiguration.Model.BusinessProcess);

					if (processDefAccessor.RecognizeActConfig != null && processDefAccessor.RecognizeActConfig.Body.SampleDocument != null
						&& processDefAccessor.RecognizeActConfig.Body.SampleDocument.Data != null && processDefAccessor.RecognizeActConfig.Body.SampleDocument.Data.Length > 0)
					{
						visibility = Visibility.Collapsed;
					}
				}

				return visibility;
			}
		}

		public virtual void OnSampleDocumentSet()
		{
			// Raises change notifications for the properties that depend on the sample document.
			// The tool buttons are refreshed later through the dispatcher, so the page set as
			// current by then is taken into account.
			OnPropertyChanged("NoSampleDocGridVisibility");
			OnPropertyChanged("IsMetadataButtonEnabled");
			OnPropertyChanged("IsMetadataButtonChecked");

			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					// update tool button states after current page has been set
					UpdateAllToolButtons();
				}
			);
		}
		
		// To be called by the GraphVM of the first Graph only.
		public override void OnEditorLoaded(GraphicalEditor editor)
		{
			// First matches the graph count to the page count. UploadSampleDocAndRenderPage then
			// handles any page index left pending by OnGraphIndexChanged. isEditorLoaded is set
			// last, so later switches to page 0 re-render.
			AdaptModelToPageCount();

			RalviVik.WAFServices.DataContracts.Common.EmbeddedFile sampleDocument = this.Configuration.GetSampleDocument();

			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					// update tool button states after current page has been set
					UpdateAllToolButtons();
				}
			);

			// Without a sample document and without a rendering service no document can be set, so
			// every tool is disabled and an error explains why; UploadSampleDocAndRenderPage still
			// runs afterwards.
			if (sampleDocument == null || sampleDocument.Data == null)
			{
				if (Locator.DocRenderingService == null)
				{
					this.ModelVM.Tools.DisableAllToolButtons();
					ShowPlatformNotAvailableForSettingSampleDocError();
				}
			}

			UploadSampleDocAndRenderPage();

			this.isEditorLoaded = true;
		}

		internal void OnMissingSampleDocDlgClosed(MissingSampleDocDlgVM dlgVM)
		{
			// Passes the dialog's source choice on to SetSampleDocument; nothing happens when the
			// dialog was not applied.
			if (dlgVM.ApplyChanges)
			{
				if (dlgVM.GetDocFromWebBasket)
				{
					SetSampleDocument(true);
				}
				else
				{
					SetSampleDocument(false);
				}
			}
		}

		private void ShowPlatformNotAvailableForRenderingError()
		{
			// Error dialog for a missing rendering service when a page must be rendered; the
			// platform address is appended only when one is known.
			string dlgHdr = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
			string mainText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_PlatformNotAvailable");
			string secText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_PlatformNotAvailable_RenderPage");
			string platformUri = Locator.PlatformAddress;
			
			if (!string.IsNullOrEmpty(platformUri))
			{
				secText += " " + App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_PlatformUri", platformUri);
			}

			string btnRightText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
			Locator.DialogService.ShowError(dlgHdr, mainText, secText, btnRightText, null);
		}

		private void ShowPlatformNotAvailableForSettingSampleDocError()
		{
			// The same error for setting a sample document; it differs only in the key of the
			// secondary text.
			string dlgHdr = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
			string mainText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_PlatformNotAvailable");
			string secText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_PlatformNotAvailable_SetSampleDoc");
			string platformUri = Locator.PlatformAddress;
			
			if (!string.IsNullOrEmpty(platformUri))
			{
				secText += " " + App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error_PlatformUri", platformUri);
			}

			string btnRightText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
			Locator.DialogService.ShowError(dlgHdr, mainText, secText, btnRightText, null);
		}

		
		
		
		/// <summary>
		///  Uploads the sample document to the Configuration and renders the first page.
		/// </summary>
		private void UploadConfigSampleDocAndRenderFirstPage(byte[] pdfData)
		{
			// Without a rendering service only an error is shown, and null data does nothing.
			// Otherwise UploadConfigPDFsModel uploads the configuration through the document,
			// overlay and recognition services. The processing text mentions overlays when the
			// business process has any.
			if (Locator.DocRenderingService == null)
			{
				ShowPlatformNotAvailableForRenderingError();
				return;
			}

			if (pdfData != null)
			{
				// Show processing message
				string dlgHdr = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Processing");
				string mainText = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsg_UploadConfigFiles");
				string secText = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsgSec_UploadSampleDoc");
				if (this.Configuration.BusinessProcess.OverlayCount > 0)
				{
					secText = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsgSec_UploadSampleDocAndOverlays");
				}
				this.processingDialogID = Locator.DialogService.ShowProcessingMessage(dlgHdr, mainText, secText);

				// set up message object
				PrinterGraph currentPrinterGraph = this.CurrentGraph as PrinterGraph;

				UploadConfigPDFsModel model = new UploadConfigPDFsModel(
					Locator.DocRenderingService,
					Locator.OverlayRenderingService,
					Locator.RecognitionService,
					this.Configuration, 
					currentPrinterGraph,
					OnUploadConfigPDFsFinished);

				model.Execute();
			}
		}
		
		private void OnUploadConfigPDFsFinished(UploadConfigPDFsModelResult result)
		{
			// Closes the processing message. On success it updates the tools and refreshes a
			// flagged recognition graph on the dispatcher, then forwards the result to messenger
			// listeners; on error nothing is forwarded.
			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					Locator.DialogService.CloseProcessingMessage(this.processingDialogID);
				}
			);

			if (result.Error != null)
			{
				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						MessageHelper.ShowServiceError(result, null);
					}
				);
				return;
			}

			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					// update tool button states after current page has been set
					UpdateAllToolButtons();

					// refresh graph
					if (CanRefreshGraph() && this.CurrentGraph is RecognitionGraph && (this.CurrentGraph as RecognitionGraph).MustRefreshElements)
					{
						this.CurrentGraph.RefreshElements(this.CurrentGraph.GraphVM);
					}
				}
			);

			Messenger.Default.Send(result);
		}
		
		
		
		
		
		/// <summary>
		///  Renders a page of the sample document.
		/// </summary>
		private void RenderPage(int pageIndex)
		{
			// Returns early without a rendering service (after an error message), without a face
			// sample for the index, or for a virtual face layout. A page whose image data is
			// already present is only refreshed; otherwise a render starts unless one is already
			// running.
			if (Locator.DocRenderingService == null)
			{
				ShowPlatformNotAvailableForRenderingError();
				return;
			}

			// Page Image
			RalviVik.Jobs.Config.FaceSample faceSample = this.Configuration.GetFaceSample(pageIndex);
			
			if (faceSample == null)
			{
				return;
			}

			// pageIndex must also be a valid index into the face layouts.
			RalviVik.Jobs.Config.FaceLayout faceLayout = this.Configuration.BusinessProcess.RecognizeActConfig.Body.FaceLayouts[pageIndex];
			
			if (faceLayout.IsVirtual)
			{
				return;
			}

			if (faceSample.Image.Data != null)
			{
				// refresh graph
				if (CanRefreshGraph() && this.CurrentGraph is RecognitionGraph && (this.CurrentGraph as RecognitionGraph).MustRefreshElements)
				{
					this.CurrentGraph.RefreshElements(this.CurrentGraph.GraphVM);
				}
			}
			else if (!this.renderingPage)
			{
				// The flag is set before the dispatched render starts, so a call made while a page
				// is rendering is skipped and is not queued; OnRenderPageFinished clears the flag.
				this.renderingPage = true;

				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						// show processing message
						string dlgHdr = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Processing");
						// The processing message shows the one-based page number.
						string mainText = App.Instance.Localization.GetLocalizedString("DWPC_ProcessingMsg_RenderPage", (pageIndex + 1));
						string secText = string.Empty;
						
						this.processingDialogID = Locator.DialogService.ShowProcessingMessage(dlgHdr, mainText, secText);
						
						// set up message object
						PrinterGraph currentPrinterGraph = this.CurrentGraph as PrinterGraph;

						RenderPageModel model = new RenderPageModel(
							Locator.DocRenderingService,
							pageIndex,
							this.Configuration,
							currentPrinterGraph,
							OnRenderPageFinished);

						model.Execute();
					}
				);
			}
		}
		
		private void OnRenderPageFinished(RenderPageModelResult result)
		{
			// The flag is cleared first, also on error, so rendering can start again. The page
			// node comes from the result rather than from the current graph.
			this.renderingPage = false;
			
			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					Locator.DialogService.CloseProcessingMessage(this.processingDialogID);
				}
			);

			if (result.Error != null)
			{
				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						MessageHelper.ShowServiceError(result, null);
					}
				);
				return;
			}

			// update graphic element
			// Note: A PropertyChanged event will be fired only if the EditorModel has set the current Graph.
			// This is  not always the case: If the editor is initially opened with a WAC configuration, 
			// the selected page is in the DocumentEditorModel, while the SeparationEditorModel obtains 
			// the new page's data when the OverlayEditorModel does these notifications.
			if (result.PageNode != null)
			{
				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						result.PageNode.RaiseAllPropertiesChanged();

						// update tool button states after current page has been set
						UpdateAllToolButtons();

						// refresh graph
						if (CanRefreshGraph() && this.CurrentGraph is RecognitionGraph && (this.CurrentGraph as RecognitionGraph).MustRefreshElements)
						{
							this.CurrentGraph.RefreshElements(this.CurrentGraph.GraphVM);
						}
					}
				);
			}
		}

		#endregion

		
		
		internal void UpdateAllToolButtons()
		{
			// Element tools come first, then function tools, and then the refresh commands
			// re-evaluate CanExecute. Indexing editors also re-evaluate the indexing view model's
			// refresh command.
			this.ModelVM.UpdateElementToolButtons();

			UpdateFunctionToolButtons();

			if (this.ModelVM.RefreshGraphCmd != null)
			{
				this.ModelVM.RefreshGraphCmd.RaiseCanExecuteChanged();
			}

			if (this is IndexingEditorModel)
			{
                RelayCommand rc = (this as IndexingEditorModel).Locator.Indexing.RefreshGraphCmd;
				if (rc != null)
				{
					rc.RaiseCanExecuteChanged();
				}
			}
		}

		public void AdaptModelToPageCount()
		{
			// Adds or removes graphs so that their number equals the page count; indexing editors
			// use the number of face layouts instead. Nothing happens when the count is 0 or the
			// sample document is not uploaded, and all graph changes run on the dispatcher.
			long pageCount = Configuration.GetPageCount();
			
			// fragile
			if (this is IndexingEditorModel)
			{
				pageCount = Configuration.BusinessProcess.RecognizeActConfig.Body.FaceLayouts.Count;
			}

			if (pageCount > 0 && Configuration.SampleDocumentUploaded)
			{
				// on a new configuration page count will be different than zero after setting a sample doc!
				// So we must add graphs.
				//
				// If we switch from a configuration to a different existing configuration with different page counts,
				// we must add or delete graphs

				int currentPageIndex = (this.CurrentGraph == null) ? 0 : this.GetGraphIndex(this.CurrentGraph);
				// The current page index is clamped to the new last page: with current index 4 and
				// 3 pages, newPageIndex is 2.
				int newPageIndex = Math.Min(currentPageIndex, (int)pageCount - 1);

				if (this.Graphs.Count > pageCount)
				{
					// delete overspilled old page count
					Deployment.Current.Dispatcher.BeginInvoke(
						delegate()
						{
							// Navigation happens before deletion, so the current graph moves to a
							// page that survives. Indices from the end down to pageCount are then
							// deleted, so going from 5 to 3 pages deletes 4 and then 3.
							if (newPageIndex != currentPageIndex)
							{
								GotoGraph(newPageIndex);
							}
							else
							{
								RenderPage(newPageIndex);
							}

							for (int i = this.Graphs.Count - 1; i >= pageCount; --i)
							{
								this.DeleteGraph(i);
							}
						});
				}
				else
				{
					// Graphs are appended for indices from Graphs.Count up to pageCount − 1, so
					// going from 2 to 4 pages creates graphs 2 and 3. An editor without a current
					// graph then goes to the first page; otherwise the clamped page is rendered.
					Deployment.Current.Dispatcher.BeginInvoke(
						delegate()
						{
							// add new page count
							for (int i = this.Graphs.Count; i < pageCount; ++i)
							{
								AddGraph(CreateGraph(i));
							}

							if (this.CurrentGraph == null)
							{
								GotoGraph(0);
							}
							else
							{
								RenderPage(newPageIndex);
							}
						});
				}
			}
		}
		
		
		public void UpdateIndexActivityStatus()
		{
			// Enables the web input activity of the web capture process when the index activity
			// has at least one assignment and disables it when it has none. Without an index
			// activity nothing changes.
			ProcessDefAccessor processDefAccessor = new ProcessDefAccessor(Configuration.BusinessProcess);

			if (processDefAccessor.IndexActConfig != null)
			{
				if (processDefAccessor.IndexActConfig.Assignments.Count == 0)
				{
					Transformer.EnableActivity(Configuration, ProcessType.WebCapture, ProcessType.WebInput, false);
				}
				else
				{
					Transformer.EnableActivity(Configuration, ProcessType.WebCapture, ProcessType.WebInput, true);
				}
			}
		}

		public void UpdateRecognizeActivityStatus()
		{
			// The same rule for the recognition activity, based on the incoming connections
			// counted over the recognition header's fields.
			ProcessDefAccessor processDefAccessor = new ProcessDefAccessor(Configuration.BusinessProcess);

			if (processDefAccessor.RecognizeActConfig != null)
			{
				int connectionCount =  CountIncomingConnections(processDefAccessor.RecognizeActConfig);

				if (connectionCount == 0)
				{
					Transformer.EnableActivity(Configuration, ProcessType.WebCapture, ProcessType.WebRecognition, false);
				}
				else
				{
					Transformer.EnableActivity(Configuration, ProcessType.WebCapture, ProcessType.WebRecognition, true);
				}
			}
		}
		
		public void UpdateRecognizeMetadataActivityStatus()
		{
			// The same rule for the metadata recognition activity, with MetadataProcessor doing
			// the counting.
			ProcessDefAccessor processDefAccessor = new ProcessDefAccessor(Configuration.BusinessProcess);

			if (processDefAccessor.RecognizeMetadataActConfig != null)
			{
				int connectionCount =  CountIncomingMetaConnections(processDefAccessor.RecognizeMetadataActConfig);

				if (connectionCount == 0)
				{
					Transformer.EnableActivity(Configuration, ProcessType.WebCapture, ProcessType.WebMetadataRecognition, false);
				}
				else
				{
					Transformer.EnableActivity(Configuration, ProcessType.WebCapture, ProcessType.WebMetadataRecognition, true);
				}
			}
		}

		private int CountIncomingConnections(RalviVik.Jobs.Config.RecognizeActConfig recActConfig)
		{
			// Sums the entry counts of each field's first value-target collection; fields with 2
			// and 0 entries give 2. Each field needs at least one value-target collection. The
			// result is 0 when the header has no target.
			int connectionCount = 0;
			
			RalviVik.Jobs.Config.RecognitionHeader header = recActConfig.Header;

			if (header.Target != null)
			{
				foreach (RecognitionField field in header.Target.Fields)
				{
					connectionCount += field.ValueTargets[0].Count;
				}
			}

			return connectionCount;
		}

		private int CountIncomingMetaConnections(RalviVik.Jobs.Config.RecognizeActConfig recActConfig)
		{
			// MetadataProcessor counts the connections; the result is 0 when the header has no XML
			// target.
			int connectionCount = 0;
			
			RalviVik.Jobs.Config.RecognitionHeader header = recActConfig.Header;

			if (header.XmlTarget != null)
			{
				connectionCount =  Infrastructure.Metadata.MetadataProcessor.CountIncomingConnections(header.XmlTarget.Metadata.Items);
			}

			return connectionCount;
		}
		
		protected override void OnGraphIndexChanged(int oldIndex, int newIndex)
		{
			// Stores the new index for UploadSampleDocAndRenderPage. Pages after the first take
			// the full upload-or-render path. Page 0 is only re-rendered once the document is
			// uploaded and the editor has loaded; otherwise the index stays pending for
			// OnEditorLoaded. The metadata button is re-evaluated in every case.
			PendingNewGraphIndex = newIndex;

			if (newIndex > 0)
			{
				// render and recognize again
				UploadSampleDocAndRenderPage();
			}
			else if (this.Configuration.SampleDocumentUploaded && this.isEditorLoaded)
			{
				// just re-render
				RenderPage(0);
			}

			UpdateMetadataButton();
		}

		internal void UpdateMetadataButton()
		{
			// Makes the metadata command re-query CanExecute, and tells bindings that the checked
			// state may have changed.
			MetadataButtonClickedCmd.RaiseCanExecuteChanged();
			OnPropertyChanged("IsMetadataButtonChecked");
		}
		
		public void UploadSampleDocAndRenderPage()
		{
			// Consumes PendingNewGraphIndex. While an upload is running, or when no index is
			// pending, it does nothing and the index stays pending. Otherwise it does one of three
			// things. If the document is not uploaded yet, it uploads it and opens it for
			// recognition. If the page's image data is missing, it renders the page. Otherwise it
			// refreshes a flagged recognition graph. The index then goes back to -1.
			int graphIndex = PendingNewGraphIndex;

			if (!this.Configuration.SampleDocumentUploading && graphIndex >= 0)
			{
				// Page Image
				RalviVik.Jobs.Config.FaceSample faceSample = this.Configuration.GetFaceSample(graphIndex);
				
				if (!this.Configuration.SampleDocumentUploaded)
				{
					RalviVik.WAFServices.DataContracts.Common.EmbeddedFile sampleDocument = this.Configuration.GetSampleDocument();

					if (sampleDocument != null && sampleDocument.Data != null)
					{
						// The upload and the recognition open both start here, the open without a
						// metadata update; the two run independently.
						UploadConfigSampleDocAndRenderFirstPage(sampleDocument.Data);
						
						// open PDF for Text Recognition
						this.OpenPdfForRecognition(sampleDocument.Data, false);
					}
				}
				else if (faceSample.Image != null && faceSample.Image.Data == null)
				{
					// upload already happened, render page
					RenderPage(graphIndex);
				}
				else if (CanRefreshGraph() && this.CurrentGraph is RecognitionGraph && (this.CurrentGraph as RecognitionGraph).MustRefreshElements)
				{
					// refresh graph
					this.CurrentGraph.RefreshElements(this.CurrentGraph.GraphVM);
				}

				PendingNewGraphIndex = -1;
			}
		}
		
		private void OpenPdfForRecognition(byte[] pdfData, bool updateMetadata)
		{
			// Shows the recognition indicator and opens the PDF on the recognition service;
			// OnPdfOpenedForRecognition reads the updateMetadata choice back from the result.
			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Visible;
				}
			);
			
			var openPdfWithMetadataModel = new OpenPdfWithMetadataModel(
				Locator.RecognitionService, pdfData, updateMetadata, false, OnPdfOpenedForRecognition);
					
			openPdfWithMetadataModel.Execute();
		}
		
		private void OnPdfOpenedForRecognition(OpenPdfWithMetadataResult result)
		{
			// Hides the indicator and stops on error. When a metadata update was requested, the
			// document's metadata is merged if the recognition configuration already contains its
			// document type, and replaced otherwise. An info message appears after a merge, or
			// when ReplaceMetadata returns true. A MetadataSetEventArgs is sent even without a
			// recognition configuration.
			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Collapsed;
				}
			);
					
			if (result.Error != null)
			{
				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						MessageHelper.ShowServiceError(result, null);
					}
				);
				return;
			}

			ProcessDefAccessor processDefAccessor = new ProcessDefAccessor(this.Configuration.BusinessProcess);
			RecognizeActConfig recActCfg = processDefAccessor.RecognizeActConfig;
			
			if (result.UpdateMetadata)
			{
				if (recActCfg != null)
				{
					Deployment.Current.Dispatcher.BeginInvoke(
						delegate()
						{
							bool showMessage = false;

							if (result.Metadata != null && recActCfg.ContainsMetadata(result.Metadata.DocumentTypeId))
							{
								Infrastructure.Metadata.MetadataProcessor.UpdateMetadata(this, result.Metadata, Locator.CurrentMode);
								showMessage = true;
							}
							else
							{
								showMessage = Infrastructure.Metadata.MetadataProcessor.ReplaceMetadata(
									this, result.Metadata, Locator.CurrentMode, new List<Connection>());
							}
							
							if (showMessage)
							{
								string title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Info");
								string mainMsg = App.Instance.Localization.GetLocalizedString("DWPC_Info_MetadataFound");
								string secMsg = App.Instance.Localization.GetLocalizedString("DWPC_Info_MetadataFound_sec");
								string btnText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
								Locator.DialogService.ShowInfo(title, mainMsg, secMsg, btnText, null);
							}
						});
				}

				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						Messenger.Default.Send(new MetadataSetEventArgs(this, result.Metadata));
					});
			}
			else if (processDefAccessor.RecognizeActConfig != null 
				&& Infrastructure.Metadata.MetadataProcessor.ContainsMetadata(processDefAccessor.RecognizeActConfig))
			{
				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						string title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Info");
						string mainMsg = App.Instance.Localization.GetLocalizedString("DWPC_Info_MetadataFound");
						string secMsg = App.Instance.Localization.GetLocalizedString("DWPC_Info_MetadataFound_sec");
						string btnText = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");
						Locator.DialogService.ShowInfo(title, mainMsg, secMsg, btnText, null);
					});
			}

			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					UpdateMetadataButton();
				});
		}

		internal void RecreateGraphs()
		{
			// Keeps the first graph and rebuilds all the others: with 3 graphs it deletes indices
			// 2 and 1, then creates and adds graphs 1 and 2. Deleting from the end keeps the
			// indices of the remaining graphs valid while the loop runs.
			int n = this.Graphs.Count;

			for (int i = n - 1; i > 0; --i)
			{
				this.DeleteGraph(i);
			}

			for (int i = 1; i < n; ++i)
			{
				this.AddGraph(CreateGraph(i));
			}
 		}

		private void OpenPdfForRecognitionRefresh(byte[] pdfData)
		{
			// Like OpenPdfForRecognition, but it never updates metadata and ends in
			// OnPdfOpenedForRecognitionRefresh.
			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Visible;
				}
			);
			
			var openPdfWithMetadataModel = new OpenPdfWithMetadataModel(
				Locator.RecognitionService, pdfData, false, false, OnPdfOpenedForRecognitionRefresh);
					
			openPdfWithMetadataModel.Execute();
		}
		
		private void OnPdfOpenedForRecognitionRefresh(OpenPdfWithMetadataResult result)
		{
			// After a successful open, refreshes the current graph's elements and announces this
			// model with RegisterExternalElementsEventArgs.
			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Collapsed;
				}
			);
					
			if (result.Error != null)
			{
				Deployment.Current.Dispatcher.BeginInvoke(
					delegate()
					{
						MessageHelper.ShowServiceError(result, null);
					}
				);
				return;
			}

			Deployment.Current.Dispatcher.BeginInvoke(
				delegate()
				{
					this.CurrentGraph.RefreshElements(this.CurrentGraph.GraphVM);

					Messenger.Default.Send(new RegisterExternalElementsEventArgs(this));
				}
			);
		}

		
		
		#region ModelResources ----------------------------------------------------------

		public override string GetTranslation(StringName strName, object[] args)
		{
			// Maps each string id to a localized text, and ids not listed give an empty string.
			// For the two create-element ids, args[0] holds the element type name, and an unknown
			// name also gives an empty string.
			string name = string.Empty;
			
			switch (strName)
			{
				case StringName.ToolButtonCreateToolTip: // create element          
					string createdElementTypeName = args[0] as string;
					if (createdElementTypeName == "ItemZone")
					{
						name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAddZone");
					}
					else if (createdElementTypeName == "TableZone")
					{
						name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAddTableZone");
					}
					else if (createdElementTypeName == "TableSegment")
					{
						name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAddMultiPageTableZone");
					}
					else if (createdElementTypeName == "BarcodeZone")
					{
						name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAddBarcodeZone");
					}
					else if (createdElementTypeName == "Anchor")
					{
						name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAddAnchor");
					}
					break;
				case StringName.ToolButtonCreateToolTipHelp: // create element help         
					createdElementTypeName = args[0] as string;
					if (createdElementTypeName == "ItemZone")
					{
						name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAddZone_sec");
					}
					else if (createdElementTypeName == "TableZone")
					{
						name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAddTableZone_sec");
					}
					else if (createdElementTypeName == "TableSegment")
					{
						name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAddMultiPageTableZone_sec");
					}
					else if (createdElementTypeName == "BarcodeZone")
					{
						name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAddBarcodeZone_sec");
					}
					else if (createdElementTypeName == "Anchor")
					{
						name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAddAnchor_sec");
					}
					break;
				case StringName.ToolButtonDeleteToolTip: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipDelete"); break; // delete
				case StringName.ToolButtonDeleteToolTipHelp: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipDelete_sec"); break; // delete help
				case StringName.ToolButtonPanToolTip: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipPan"); break; // pan
				case StringName.ToolButtonPanToolTipHelp: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipPan_sec"); break; // pan help
				case StringName.ToolButtonSelectToolTip: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipSelect"); break; // select
				case StringName.ToolButtonSelectToolTipHelp: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipSelect_sec"); break; // select help
				case StringName.ToolButtonZoomInToolTip: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipZoomIn"); break; // zoom in
				case StringName.ToolButtonZoomInToolTipHelp: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipZoomIn_sec"); break; // zoom in help
				case StringName.ToolButtonZoomOutToolTip: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipZoomOut"); break; // zoom out
				case StringName.ToolButtonZoomOutToolTipHelp: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipZoomOut_sec"); break; // zoom out help
				case StringName.ToolButtonZoomToFitPageToolTip: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipZoomToFitPage"); break; // zoom to fit page
				case StringName.ToolButtonZoomToFitPageToolTipHelp: name = string.Empty; break; // zoom to fit page help
				case StringName.ToolButtonZoomToFitWidthToolTip: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipZoomToFitWidth"); break; // zoom to fit width
				case StringName.ToolButtonZoomToFitWidthToolTipHelp: name = string.Empty; break; // zoom to fit width help
				case StringName.ToolButtonCurrentZoomRateToolTip: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipCurrentZoomRate"); break; // current zoom rate
				case StringName.ToolButtonCurrentZoomRateToolTipHelp: name = string.Empty; break; // current zoom rate help    
				case StringName.ToolButtonRecognizeAllToolTip: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipRecognizeAll"); break; // recognize all Elements
				case StringName.ToolButtonRecognizeAllToolTipHelp: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipRecognizeAll_sec"); break; // recognize all Elements help
				case StringName.ToolButtonSetSampleDocumentToolTip: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipSetSampleDoc"); break; // set sample document
				case StringName.ToolButtonSetSampleDocumentToolTipHelp: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipSetSampleDoc_sec");  break; // set sample document help
				case StringName.MenuItem_Separate_SetSampleDocFromFile: name = App.Instance.Localization.GetLocalizedString("DWPC_MenuItem_AddFromFileSystem"); break;
				case StringName.MenuItem_Separate_SetSampleDocFromBasket: name = App.Instance.Localization.GetLocalizedString("DWPC_MenuItem_AddFromWebBasket"); break;
				case StringName.Label_NoSampleDocument: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_txtNoSampleDocAssigned"); break; // no sample document assigned
				case StringName.HyperlinkButton_NoSampleDocument: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_txtNoSampleDocAssigned_link"); break; // click here to assign
				case StringName.ToolButtonAppendColumnToolTip: name = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipAppendColumn"); break; // append column
			}

			return (name);
		}
		
		#endregion
		
		
				
		#region DataMembers -------------------------------------------------------------
		
		/// <summary>
		/// The configuration this editor works on, set once by the constructor.
		/// </summary>
		private PrinterConfiguration configuration;
		/// <summary>
		/// Id of the one processing message this model tracks. Each new processing message replaces
		/// it, so only the latest one can be closed through this field.
		/// </summary>
		private Guid processingDialogID = Guid.Empty;

		/// <summary>
		/// Anchor round-trip state shared by OnAnchorFound, the confirmation callbacks and
		/// SetAnchorBoundingBox; ClearPendingAnchor resets all five fields.
		/// </summary>
		private NodeVM pendingAnchorNodeVM;
		private MeasuredRectangle pendingAnchorBoundingBox;
		/// <summary>
		/// One-based page number of the pending anchor; ClearPendingAnchor sets it to -1.
		/// </summary>
		private int pendingAnchorPageNumber;
		private RecAnchor pendingRecAnchor;
		/// <summary>
		/// Non-null only between OnNodeCreated and the next ClearPendingAnchor.
		/// </summary>
		private RecZone pendingRecZone;
		/// <summary>
		/// Source chosen in SetSampleDocument, used again after the overwrite confirmation.
		/// </summary>
		private bool getDocumentFromWebBasket;
		/// <summary>
		/// Set at the end of OnEditorLoaded; OnGraphIndexChanged checks it before re-rendering page
		/// 0.
		/// </summary>
		private bool isEditorLoaded;
		/// <summary>
		/// True from the start of a page render until OnRenderPageFinished runs.
		/// </summary>
		private bool renderingPage;

		/// <summary>
		/// Zero-based graph index waiting to be handled, or -1 when none is waiting;
		/// OnGraphIndexChanged sets it and UploadSampleDocAndRenderPage resets it.
		/// </summary>
		public int PendingNewGraphIndex;
		
		#endregion
	}
	
	#endregion
}
