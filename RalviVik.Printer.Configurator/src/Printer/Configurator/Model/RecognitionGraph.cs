using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using RalviVik.Jobs.Config;
using RalviVik.Recognition;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.WAFServices.DataContracts.Common;
using System.Windows;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Controls.Dialog;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using Zone = RalviVik.Jobs.Config.Zone;
using TableZone = RalviVik.Jobs.Config.TableZone;
using Anchor = RalviVik.Jobs.Config.Anchor;

namespace RalviVik.Printer.Configurator.Model
{
	public abstract class RecognitionGraph : PrinterGraph
	{
		/// <summary>
		/// ParentProcessType for any type of Graph.
		/// </summary>
		private RalviVik.Jobs.Config.ProcessType parentProcessType;

		/// <summary>
		/// ParentProcess for any type of Graph.
		/// </summary>
		private RalviVik.Jobs.Config.ProcessDef parentProcess;

		private RalviVik.Jobs.Config.RecognizeActConfig recognizeActConfig;

		/// <summary>
		/// FaceLayout for a standard Graph.
		/// </summary>
		private RalviVik.Jobs.Config.FaceLayout faceLayout;

		private RalviVik.Printer.Configurator.Infrastructure.Modes.Mode mode;

		/// <summary>
		/// Identifies if we need to refresh our zones.
		/// </summary>
		private bool mustRefreshElements = true;

		#region RecognitionGraph (Constructor)
		/// <summary>
		/// Create a new instance.
		/// </summary>
		public RecognitionGraph(
			RalviVik.Printer.Configurator.Infrastructure.Modes.Mode mode,
			RalviVik.Silverlight.GraphicalEditing4.Model model,	//the Model belonging to the Graph
			RalviVik.Jobs.Config.RecognizeActConfig recActConfig,//the rootconfiguration object
			RalviVik.Jobs.Config.FaceLayout faceLayout, //the main configuration section belonging to the Model/Graph
			RalviVik.Jobs.Config.PageInfo pageInfo,	// the pagesize info
			ObservableCollection<RalviVik.Jobs.Config.Overlay> overlays,
			RalviVik.Jobs.Config.FaceSample faceSample) //sample pages
			:
			// The Graph object is the base for all printer activities.
			base(model, overlays, pageInfo, faceSample, faceLayout != null && faceLayout.IsVirtual)
		{
			this.mode = mode;

			// instead of any base type we use the Editor.Configuration objects
			if (model is IdentificationEditorModel)
			{
				// Only these three editor model types are accepted. The process type set here is
				// passed to every node created later.
				parentProcess = ((IdentificationEditorModel)model).Configuration.RecognizeProcess;
				parentProcessType = RalviVik.Jobs.Config.ProcessType.RecognizeProcess;
			}
			else if (model is SeparationEditorModel)
			{
				parentProcess = ((SeparationEditorModel)model).Configuration.SeparateProcess;
				parentProcessType = RalviVik.Jobs.Config.ProcessType.SeparateProcess;
			}
			else if (model is IndexingBaseEditorModel)
			{
				parentProcess = ((IndexingBaseEditorModel)model).Configuration.BusinessProcess;
				parentProcessType = RalviVik.Jobs.Config.ProcessType.BusinessProcess;
			}
			else
			{
				// Any other model type is rejected, because the parent process could not be
				// determined.
				throw new ArgumentException(String.Format("RecognitionGraph cannot be constructed for a Model of type {0}.", model.GetType()));
			}
			recognizeActConfig = recActConfig;
			this.faceLayout = faceLayout;

			// Nodes depends on recognizeActConfig and faceLayout, so both must be set before this
			// call.
			Nodes = GetNodes();
			Links = GetLinks();
            
            // Nodes go into Elements before links, presumably so that links can find their end
            // nodes.
            foreach ( Node o in Nodes )
            { 
                Elements.Add(o);
            }
            foreach (Link o in Links)
            {
                Elements.Add(o);
            }
		}
		#endregion RecognitionGraph (Constructor)

		#region RecognitionGraph.Properties
		public IndexingBaseEditorModel EditorModel
		{
			get
			{
				IndexingBaseEditorModel ibem = null;

				// This is null when the model is not an IndexingBaseEditorModel. Callers such as
				// the column and table paths use it without a check.
				if (Model != null && Model is IndexingBaseEditorModel)
					ibem = Model as IndexingBaseEditorModel;

				return ibem;
			}
		}

		/// <summary>
		/// The mode from the constructor is passed to every node this graph creates.
		/// </summary>
		public Mode Mode
		{
			get
			{
				return mode;
			}
		}


		#region ParentProcessType
		/// <summary>
		/// Get the type of the parent process owning the graph.
		/// </summary>
		public ProcessType ParentProcessType
		{
			get
			{
				return this.parentProcessType;
			}
		}
		#endregion ParentProcessType


		#region ParentProcess
		/// <summary>
		/// Get the parent process actually owning the graph.
		/// </summary>
		public ProcessDef ParentProcess
		{
			get
			{
				return this.parentProcess;
			}
		}
		#endregion ParentProcess


		#region RecognizeActConfig
		/// <summary>
		/// The setter does not rebuild Nodes. Nodes built earlier keep their references to the old
		/// configuration.
		/// </summary>
		public RalviVik.Jobs.Config.RecognizeActConfig RecognizeActConfig
		{
			get
			{ 
				return recognizeActConfig; 
			}
			set
			{ 
				recognizeActConfig = value;
			}
		}

		#endregion RecognizeActConfig

		#region FaceLayout
		/// <summary>
		/// Like RecognizeActConfig, replacing this does not rebuild the nodes.
		/// </summary>
		public RalviVik.Jobs.Config.FaceLayout FaceLayout
		{
			get
			{ 
				return faceLayout; 
			}
			set
			{ 
				faceLayout = value;
			}
		}
		#endregion FaceLayout
		#endregion RecognitionGraph.Properties


		#region RecognitionGraph.Methods
		#region RecognitionGraph.GetNodeForAutoSelection()
		/// <summary>
		/// Called when the graph just has been refreshed.
		/// </summary>
		/// <returns>null if no node can be selected automatically.</returns>
		public override Node GetNodeForAutoSelection()
		{
			Node autoSelectedNode = null;

			// Index 0 is skipped, so the first node from base.GetNodes() is never auto-selected;
			// the first enabled node after it wins, or null if none is enabled.
			for (int index = 1; index < base.Nodes.Count; index++)
			{
				if (base.Nodes[index].IsEnabled)
				{
					autoSelectedNode = base.Nodes[index];
					break;
				}
			}

			return autoSelectedNode;
		}
		#endregion RecognitionGraph.GetNodeForAutoSelection()


		#region RecognitionGraph.OnNodeViewCreated()
		public override void OnNodeViewCreated(NodeViewCreatedEventArgs e)
		{
			// The node's bottom and right values are brought up to date before any recognition.
			e.NewNodeVM.Node.UpdateBottom();
			e.NewNodeVM.Node.UpdateRight();
			// Zones created while a graph is being redisplayed are not recognized again. Only
			// nodes of this graph created by the user trigger recognition.
			if (e.ContainerGraphVM.Graph == this &&
				e.NewNodeVM.Node is ZoneNode &&
				!e.CreatedDuringElementsRegistration)	// when a graph is redisplayed we must not recognize the texts again!
			{
				// A column cannot be recognized on its own, so its whole table is recognized
				// instead, after the table layout has taken in the new column.
				if (!(e.NewNodeVM.Node is ColumnZoneNode))
				{
					RecognizeZone(e.NewNodeVM, true);
				}
				else
				{
					ColumnZoneNode columnZoneNode = (ColumnZoneNode)e.NewNodeVM.Node;
					TableZoneNode tableZoneNode = columnZoneNode.Parent as TableZoneNode;

					// The new column must be inserted into the existing table layout.
					EditorModel.OnTableLayoutChanged(this, tableZoneNode);

					// Recognition is skipped while the table is already in progress. When several
					// columns are added in a row, this starts only one request.
					if (tableZoneNode.NodeVM.ProcessingState != RalviVik.Silverlight.GraphicalEditing4.ProcessingState.Processing)
					{
						// Now we can recognize the text of the whole table.
						RecognizeZone(tableZoneNode.NodeVM, false);
					}
				}
			}

		}
		#endregion RecognitionGraph.OnNodeViewCreated()


		#region RecognitionGraph.OnNodeLayoutChanged()
		protected override void OnNodeLayoutChanged(RalviVik.Silverlight.GraphicalEditing4.NodeLayoutChangedEventArgs e)
		{
			// Only zones on this graph react to layout changes.
			if (e.NodeVM.GraphVM.Graph == this &&
				e.NodeVM.Node is ZoneNode)
			{
				TableZoneNode tableZoneNode = null;
				ColumnZoneNode columnZoneNode = null;
				if (e.NodeVM.Node is TableZoneNode)
				{
					tableZoneNode = e.NodeVM.Node as TableZoneNode;
				}
				else if (e.NodeVM.Node is ColumnZoneNode)
				{
					columnZoneNode = e.NodeVM.Node as ColumnZoneNode;
					tableZoneNode = columnZoneNode.Parent as TableZoneNode;
				}

				// A layout change to a table or to one of its columns updates the table layout and
				// recognizes the whole table. Any other zone is recognized by itself.
				if (tableZoneNode != null)
				{
					this.EditorModel.OnTableLayoutChanged(this, tableZoneNode);

					RecognizeZone(tableZoneNode.NodeVM, false);
				}
				else
				{
					RecognizeZone(e.NodeVM, false);
				}

			}
		}
		#endregion RecognitionGraph.OnNodeLayoutChanged()


		#region RecognitionGraph.OnSelectedElementChanged()
		/// <summary>
		/// Deselect the Anchor of the previously selected field -
		/// and select the Anchor of the newly selected field.
		/// </summary>
		public override void OnSelectedElementChanged(ElementVM oldSelectedElement, ElementVM newSelectedElement, SelectionState newSelectionState)
		{
			// Nothing happens when the same element is selected again.
			if (newSelectedElement != oldSelectedElement)
			{
				NodeVM oldSelectedNode = null;
				if (oldSelectedElement is NodeVM)
				{
					oldSelectedNode = oldSelectedElement as NodeVM;
				}

				NodeVM newSelectedNode = null;
				if (newSelectedElement is NodeVM)
				{
					newSelectedNode = newSelectedElement as NodeVM;
				}

				if (oldSelectedNode != null)
				{
					if (oldSelectedNode.Node is SmartAnchorNode)
					{
						SmartAnchorNode anchorNode = oldSelectedNode.Node as SmartAnchorNode;
						List<ZoneNode> anchoredZoneNodes = GetAnchoredZoneNodes(anchorNode);
						foreach (ZoneNode zoneNode in anchoredZoneNodes)
						{
							// The anchored zone that is itself the new selection keeps its state;
							// the others lose their focus highlight.
							if (newSelectedNode == null ||
								zoneNode != newSelectedNode.Node)
							{
								zoneNode.NodeVM.SelectionState = SelectionState.Unselected;
							}
						}
					}
					else if (oldSelectedNode.Node is ZoneNode)
					{
						// Deselecting a zone clears the focus on its anchor, unless that anchor is
						// the new selection.
						ZoneNode zoneNode = oldSelectedNode.Node as ZoneNode;
						RalviVik.Silverlight.GraphicalEditing4.Node anchorNode = GetAnchorNode(zoneNode);
						if (anchorNode != null)
						{
							if (newSelectedNode == null ||
								anchorNode != newSelectedNode.Node)
							{
								anchorNode.NodeVM.SelectionState = SelectionState.Unselected;
							}
						}
					}
				}

				if (newSelectedNode != null)
				{
					// Selecting an anchor focuses all of its zones.
					if (newSelectedNode.Node is SmartAnchorNode)
					{
						SmartAnchorNode anchorNode = newSelectedNode.Node as SmartAnchorNode;
						List<ZoneNode> anchoredZoneNodes = GetAnchoredZoneNodes(anchorNode);
						foreach (ZoneNode zoneNode in anchoredZoneNodes)
						{
							zoneNode.NodeVM.SelectionState = SelectionState.Highlighted;
						}
					}
					else if (newSelectedNode.Node is ZoneNode)
					{
						ZoneNode zoneNode = newSelectedNode.Node as ZoneNode;
						RalviVik.Silverlight.GraphicalEditing4.Node anchorNode = GetAnchorNode(zoneNode);
						if (anchorNode != null)
						{
							anchorNode.NodeVM.SelectionState = SelectionState.Highlighted;
						}
					}
				}
			}
		}
		#endregion RecognitionGraph.OnSelectedElementChanged()


		#region RecognitionGraph.OnSelectionCleared()
		public override void OnSelectionCleared(ElementVM oldSelectedElement)
		{
			// The base runs first, and then the linked anchor or its anchored zones lose their
			// focus highlight.
			base.OnSelectionCleared(oldSelectedElement);

			if (oldSelectedElement is NodeVM)
			{
				NodeVM oldSelectedNode = oldSelectedElement as NodeVM;
				if (oldSelectedNode.Node is SmartAnchorNode)
				{
					SmartAnchorNode anchorNode = oldSelectedNode.Node as SmartAnchorNode;
					List<ZoneNode> anchoredZoneNodes = GetAnchoredZoneNodes(anchorNode);
					foreach (ZoneNode zoneNode in anchoredZoneNodes)
					{
						zoneNode.NodeVM.SelectionState = SelectionState.Unselected;
					}
				}
				else if (oldSelectedNode.Node is ZoneNode)
				{
					ZoneNode zoneNode = oldSelectedNode.Node as ZoneNode;
					RalviVik.Silverlight.GraphicalEditing4.Node anchorNode = GetAnchorNode(zoneNode);
					if (anchorNode != null)
					{
						anchorNode.NodeVM.SelectionState = SelectionState.Unselected;
					}
				}
			}
		}
		#endregion RecognitionGraph.OnSelectionCleared()



		public void ChangeZoneAnchor(Area faceSize, int faceIndex, Zone zone, AnchorType oldAnchorType, Anchor oldAnchor, AnchorType newAnchorType, Anchor newAnchor)
		{
			// The configuration changes first. Then the old anchor is unhighlighted and the new
			// one focused, and finally listeners are told.
			RecognizeActConfig.ChangeZoneAnchor(faceSize, faceIndex, zone, oldAnchorType, oldAnchor, newAnchorType, newAnchor);

			UpdateAnchorHighlighting(oldAnchor, newAnchor);

			ZoneAnchorChangedEventArgs message = new ZoneAnchorChangedEventArgs(this, faceIndex, zone, oldAnchorType, oldAnchor, newAnchorType, newAnchor);
			Messenger.Default.Send<ZoneAnchorChangedEventArgs>(message);
		}

		public void ChangeTableZoneEndAnchor(Area faceSize, int faceIndex, TableZone tableZone, AnchorType oldAnchorType, Anchor oldAnchor, AnchorType newAnchorType, Anchor newAnchor)
		{
			// This is the end-anchor version of ChangeZoneAnchor, with the same order of steps.
			RecognizeActConfig.ChangeTableZoneEndAnchor(faceSize, faceIndex, tableZone, oldAnchorType, oldAnchor, newAnchorType, newAnchor);

			UpdateAnchorHighlighting(oldAnchor, newAnchor);

			ZoneAnchorChangedEventArgs message = new ZoneAnchorChangedEventArgs(this, faceIndex, tableZone, oldAnchorType, oldAnchor, newAnchorType, newAnchor);
			Messenger.Default.Send<ZoneAnchorChangedEventArgs>(message);
		}

		private void UpdateAnchorHighlighting(Anchor oldAnchor, Anchor newAnchor)
		{
			// Either anchor may be null, for a non-smart anchor type. Then only the other one is
			// highlighted or cleared.
			if (oldAnchor != null)
			{
				SmartAnchorNode oldAnchorNode = GetSmartAnchorNode(oldAnchor);
				if (oldAnchorNode != null)
				{
					oldAnchorNode.NodeVM.SelectionState = SelectionState.Unselected;
				}
			}

			if (newAnchor != null)
			{
				SmartAnchorNode newAnchorNode = GetSmartAnchorNode(newAnchor);
				if (newAnchorNode != null)
				{
					newAnchorNode.NodeVM.SelectionState = SelectionState.Highlighted;
				}
			}
		}

		#region RecognitionGraph.RecognizeZone()
		/// <summary>
		/// Recognize the contents of the specified zone on the model's graph and update the zone's text property.
		/// This asynchronous method changes the zone's Text property and displays a
		/// RecognitionServiceIndicator while the calculation is going on, using the RecognitionServiceProcessingIndicatorVisibility
		/// property.  Bind this property to the Visibility property of a RecognitionServiceProcessingIndicator.
		/// </summary>
		/// <param name="zoneNodeVM">Zone to recognize.</param>
		public void RecognizeZone(NodeVM zoneNodeVM, bool isNewZone)
		{
			// Nothing starts when no RecZone can be built.
			RecZone recZone = CreateRecZone(zoneNodeVM);

			if (recZone != null)
			{
				// Invoke giving the indicator control a chance to refresh before starting the recognition process.
				Deployment.Current.Dispatcher.BeginInvoke(delegate()
				{
					Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Visible;

					// Using the ElementVM property triggers the notifications!
					zoneNodeVM.ProcessingState = RalviVik.Silverlight.GraphicalEditing4.ProcessingState.Processing;

				});

				// Recognition runs asynchronously. OnZoneRecognized is the callback, and the code
				// below assumes it may run off the UI thread.
				RecognizeZoneModel model = new RecognizeZoneModel(Locator.RecognitionService, zoneNodeVM, recZone, isNewZone, OnZoneRecognized);
				model.Execute();
			}
		}

		/// <summary>
		/// Returns null when the zone's definition is missing, so callers skip recognition.
		/// </summary>
		private RecZone CreateRecZone(NodeVM zoneNodeVM)
		{
			RecZone recZone = null;

			ZoneNode zoneNode = zoneNodeVM.Node as ZoneNode;
			Zone zone = zoneNode.Zone;
			// The cast throws if the element definition is not a ZoneDef.
			ZoneDef zoneDef = (ZoneDef)RecognizeActConfig.FindElementDef(zone.DefGuid);
			if (zoneDef != null)
			{
				bool isBarcodeZone = zone is BarcodeZone;

				// The horizontal resolution is used for both axes.
				Double sampleResolutionDpi = FaceSample.HorizontalResolutionDpi;
				MeasuredRectangle absoluteBoundingBox = GetAbsoluteBoundingBox(zoneNode, sampleResolutionDpi);
				// A table zone that has no matching TableDef, and every column zone, give a null
				// RecZone, so no recognition is started for them.
				if (zoneDef is TableZoneDef)
				{
					TableZoneDef tableZoneDef = zoneDef as TableZoneDef;
					TableDef tableDef = RecognizeActConfig.GetTableDef(tableZoneDef.TableDefGuid);
					if (tableDef != null)
					{
						recZone = new RecZone(zone.Guid.ToString(), zoneDef, absoluteBoundingBox, sampleResolutionDpi, tableDef);
					}
				}
				else if (zoneDef is ColumnZoneDef)
				{
					// cannot call RecognitionService, as the expected result types are not available.
				}
				else
				{
					recZone = new RecZone(zone.Guid.ToString(), zoneDef, absoluteBoundingBox, sampleResolutionDpi, isBarcodeZone);
				}
			}

			return recZone;
		}

		private MeasuredRectangle GetAbsoluteBoundingBox(ZoneNode zoneNode, Double resolutionDpi)
		{
			Area anchorPoint = GetAnchorPoint(zoneNode);
			// The zone rectangle is converted into the anchor's unit so the two can be added.
			MeasuredRectangle measuredZoneRect = zoneNode.Zone.BoundingBox.Convert(anchorPoint.Unit, resolutionDpi);

			MeasuredRectangle absoluteBoundingBox = new MeasuredRectangle();
			absoluteBoundingBox.Unit = anchorPoint.Unit;
			// The absolute position is the anchor point plus the zone's offset, both in the
			// anchor's unit. For example, an anchor at (100, 50) and a zone at (10, 20) give Left
			// 110 and Top 70.
			absoluteBoundingBox.Top = anchorPoint.Height + measuredZoneRect.Top;
			absoluteBoundingBox.Left = anchorPoint.Width + measuredZoneRect.Left;
			absoluteBoundingBox.Width = measuredZoneRect.Width;
			absoluteBoundingBox.Height = measuredZoneRect.Height;

			return absoluteBoundingBox;
		}

		private void OnZoneRecognized(RecognizeZoneResult result)
		{
			// Invoke giving the indicator control a chance to refresh.
			System.Threading.Thread.Sleep(100);
			Deployment.Current.Dispatcher.BeginInvoke(delegate()
			{
				Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Collapsed;
			});

			// The zone is looked up again by Guid, because it may have been removed while
			// recognition was running. A null zone skips the text update.
			Zone zone = RecognizeActConfig.GetZone(this.FaceLayout, new Guid(result.ZoneId));

			// On success the text, table and barcode results are applied on the UI thread.
			if (result.Error == null)
			{
				Deployment.Current.Dispatcher.BeginInvoke(delegate()
				{
					result.NodeVM.ProcessingState = RalviVik.Silverlight.GraphicalEditing4.ProcessingState.Idle;
					result.NodeVM.ErrorMessage = string.Empty;

					if (zone != null)
					{
						// Table text is set per column in HandleTableZoneResult rather than here.
						if (!result.IsTableZone)
						{
							// Set the Zone.Text. This triggers notification of ZoneNode.Text.
							zone.Text = result.RecognizedText;
						}

						if (result.IsTableZone &&
							zone is TableZone)
						{
							HandleTableZoneResult(result, zone as TableZone);
						}

						if (result.IsBarcodeZone &&
							zone is BarcodeZone)
						{
							HandleBarcodeZoneResult(result, zone as BarcodeZone);
						}
					}

					// Update all properties that may be bound in the property editor.
					result.NodeVM.Node.RaiseAllPropertiesChanged();
				});
			}

			// The recognition failed, so the zone must be cleared again.
			else
			{
				Deployment.Current.Dispatcher.BeginInvoke(delegate()
				{
					// When no barcode is found in a barcode zone, this is not treated as an error.
					// The barcodes and text are cleared, and a set barcode type is reset to any
					// type with a notice.
					if (result.Error is NoZoneFoundException &&
						result.IsBarcodeZone)
					{
						if (zone != null)
						{
							Jobs.Config.BarcodeZone zoneAct = zone as BarcodeZone;
							// The barcode list is replaced with a new empty collection.
							zoneAct.Barcodes = new ObservableCollection<Jobs.Config.Barcode>();
							zoneAct.Text = string.Empty;

							// The barcode definition is assumed to exist.
							BarcodeZoneDef barcodeZoneDef = RecognizeActConfig.FindElementDef(zone.DefGuid) as BarcodeZoneDef;
							if (!string.IsNullOrEmpty(barcodeZoneDef.BarcodeType))
							{
								string oldBarcodeType = barcodeZoneDef.BarcodeType;
								barcodeZoneDef.BarcodeType = string.Empty;

								ShowAutoSwitchedBarcodeTypeMessage(oldBarcodeType, barcodeZoneDef, /* recognizedBarcodesCount */  0);
							}
						}
						result.NodeVM.ProcessingState = RalviVik.Silverlight.GraphicalEditing4.ProcessingState.Idle;
						result.NodeVM.ErrorMessage = string.Empty;
					}
					else
					{
						// Any other error marks the node and clears its text.
						result.NodeVM.ProcessingState = RalviVik.Silverlight.GraphicalEditing4.ProcessingState.Error;
						result.NodeVM.ErrorMessage = MessageHelper.GetZoneErrorTooltip(result);

						result.NodeVM.Text = string.Empty;

						// All columns of a table must restore their empty state as well.
						if (result.NodeVM is TableNodeVM)
						{
							// The columns are cleared through their view models, and each column
							// node raises its own text change as well.
							foreach (NodeVM columnNodeVM in ((TableNodeVM)result.NodeVM).Childs)
							{
								columnNodeVM.Text = string.Empty;
								// must call updates also for the original nodes
								columnNodeVM.Node.RaiseTextPropertyChanged();
							}
						}
					}

					// Update all properties that may be bound in the property editor.
					result.NodeVM.Node.RaiseAllPropertiesChanged();
				});
			}
		}

		private void HandleTableZoneResult(RecognizeZoneResult result, TableZone tableZone)
		{
			// The table definition is assumed to exist.
			TableZoneDef tableZoneDef = RecognizeActConfig.FindElementDef(tableZone.DefGuid) as TableZoneDef;
			TableDef tableDef = RecognizeActConfig.GetTableDef(tableZoneDef.TableDefGuid);
			List<List<string>> columnTexts = ExtractColumnTexts(result.TableRows);
			// A null result means no rows or columns came back, and the column texts are then left
			// unchanged.
			if (columnTexts != null)
			{
				// The number of recognized columns must equal the number of ColumnDefs, because
				// columns are matched by index into ChildZones.
				if (columnTexts.Count != tableDef.Columns.Count)
				{
					// this should actually not happen, because we should enforce before calling RecognizeTable
					// that we have at least to same (actually at least one) ColumnDefs/ColumnSourceZoneDefs/ColumnZones.
					throw new Exception(String.Format("Inconsistent table state: TableDef contains {0} ColumnDefs but the RecognitionService recognized {1} columns.",
						tableDef.Columns.Count, columnTexts.Count));
				}

				for (int columnIndex = 0; columnIndex < tableDef.Columns.Count; columnIndex++)
				{
					// Child zones are assumed to be in the same order as the columns.
					Zone columnZone = tableZone.ChildZones[columnIndex];
					columnZone.Text = CreateNewLineSeparatedString(columnTexts[columnIndex]);
				}

				// Actually this is only needed because of a little inconsistency in our notification framework,
				// as we need an extra notification for the ZoneNode's Text property.
				TableNodeVM tableNodeVM = result.NodeVM as TableNodeVM;
				// The table view model is assumed to be a TableNodeVM whenever the zone is a
				// table.
				foreach (NodeVM columnNodeVM in tableNodeVM.Childs)
				{
					columnNodeVM.Node.RaiseTextPropertyChanged();
				}
			}
		}

		private List<List<string>> ExtractColumnTexts(TableRowResult[] tableRows)
		{
			List<List<string>> columnTexts = null;
			if (tableRows != null &&
				tableRows.Length > 0 &&
				tableRows[0].Columns != null &&
				tableRows[0].Columns.Length > 0)
			{
				columnTexts = new List<List<string>>();
				// The column count comes from the first row, and every row is assumed to have at
				// least that many columns.
				int columnCount = tableRows[0].Columns.Length;
				for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
				{
					List<string> columnText = new List<string>();
					for (int rowIndex = 0; rowIndex < tableRows.Length; rowIndex++)
					{
						// Cells that are not text results, or have null text, are skipped. A
						// column can then hold fewer lines than there are rows, and later rows
						// shift up.
						TextZoneResult textZoneResult = tableRows[rowIndex].Columns[columnIndex] as TextZoneResult;
						if (textZoneResult != null &&
							textZoneResult.Text != null)
						{
							columnText.Add(textZoneResult.Text);
						}
					}
					columnTexts.Add(columnText);
				}
			}
			return columnTexts;
		}

		/// <summary>
		/// Joins the texts with " | ", for example "a | b | c". An empty list gives an empty
		/// string.
		/// </summary>
		private string FormatColumnTextAsSingleLine(List<string> columnText)
		{
			string result = string.Empty;
			if (columnText.Count > 0)
			{
				result += columnText[0];
			}
			for (int textIndex = 1; textIndex < columnText.Count; textIndex++)
			{
				result += " | " + columnText[textIndex];
			}
			return result;
		}
		private string CreateNewLineSeparatedString(List<string> columnText)
		{
			string result = string.Empty;
			if (columnText.Count > 0)
			{
				result += columnText[0];
			}
			for (int textIndex = 1; textIndex < columnText.Count; textIndex++)
			{
				// Each column cell goes on its own line, which is how a column zone's text holds
				// one value per row.
				result += "\n" + columnText[textIndex];
			}
			return result;
		}

		private void HandleBarcodeZoneResult(RecognizeZoneResult result, BarcodeZone barcodeZone)
		{
			// The barcode definition is assumed to exist.
			BarcodeZoneDef barcodeZoneDef = RecognizeActConfig.FindElementDef(barcodeZone.DefGuid) as BarcodeZoneDef;

			// If we've never recognized before and there's no barcode type selected yet,
			// automatically switch to the type of the first found barcode.
			bool mustAutoAssignBarcodeType = MustAutoAssignBarcodeType(barcodeZoneDef, barcodeZone);
			string oldBarcodeType = barcodeZoneDef.BarcodeType;

			// Only the first barcode of each type is kept, keyed by type.
			Dictionary<string, Barcode> newFilteredBarcodes = FilterBarcodes(result.RecognizedBarcodes);
			// Auto-switch applies when a type is set but none of the recognized barcodes have that
			// type. The switch then takes the type the service reports.
			bool mustAutoSwitchBarcodeType = MustAutoSwitchBarcodeType(barcodeZoneDef, barcodeZone, newFilteredBarcodes);
			// The zone keeps only the filtered barcodes, one per type.
			barcodeZone.Barcodes = new ObservableCollection<Barcode>(newFilteredBarcodes.Values);

			if (mustAutoAssignBarcodeType || mustAutoSwitchBarcodeType)
			{
				// The type reported by the service is set as the zone's type.
				barcodeZoneDef.BarcodeType = result.RecognizedBarcodeType;

				if (mustAutoSwitchBarcodeType)
				{
					ShowAutoSwitchedBarcodeTypeMessage(oldBarcodeType, barcodeZoneDef, result.RecognizedBarcodes.Count);
				}
				else if (!result.IsNewZone &&
					result.RecognizedBarcodes.Count == 1)
				{
					ShowAutoAssignedBarcodeTypeMessage(barcodeZoneDef);
				}
			}

			// When the type was switched, the switch notice already gives the count, so the
			// multiple-barcodes warning is left out.
			if (!mustAutoSwitchBarcodeType && result.RecognizedBarcodes.Count > 1)
			{
				ShowMultipleBarcodesWarning(barcodeZoneDef, barcodeZone, result.RecognizedBarcodes.Count);
			}
		}


		/// <summary>
		/// True only for a zone with no type and no earlier barcodes.
		/// </summary>
		private bool MustAutoAssignBarcodeType(BarcodeZoneDef barcodeZoneDef, BarcodeZone barcodeZone)
		{
			return string.IsNullOrEmpty(barcodeZoneDef.BarcodeType) && barcodeZone.Barcodes.Count == 0;
		}

		private bool MustAutoSwitchBarcodeType(BarcodeZoneDef barcodeZoneDef, BarcodeZone barcodeZone, Dictionary<string, Barcode> newFilteredBarcodes)
		{
			// True when a type is set but no recognized barcode has that type.
			return
				!string.IsNullOrEmpty(barcodeZoneDef.BarcodeType) &&
				!newFilteredBarcodes.ContainsKey(barcodeZoneDef.BarcodeType);
		}

		private void ShowAutoSwitchedBarcodeTypeMessage(string oldBarcodeType, BarcodeZoneDef barcodeZoneDef, int recognizedBarcodesCount)
		{
			string barcodeType = barcodeZoneDef.BarcodeType;

			string title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Warning");
			string message = App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_BarcodeTypeSwitched");
			string details = App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_BarcodeTypeSwitched_sec1", barcodeZoneDef.Name, oldBarcodeType);
			details += " ";
			string barcodeTypeAny;
			// No barcodes means the type was reset to any type; otherwise the notice names the new
			// type, and for several barcodes also their count.
			if (recognizedBarcodesCount == 0)
			{
				barcodeTypeAny = App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtAnyBarcodeType");
				details += App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_BarcodeTypeSwitched_sec0", barcodeTypeAny);
			}
			else if (recognizedBarcodesCount == 1)
			{
				details += App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_BarcodeTypeSwitched_sec2", barcodeType);
			}
			else
			{
				details += App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_BarcodeTypeSwitched_sec3", barcodeType, recognizedBarcodesCount);
			}
			string btnOk = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

			Locator.DialogService.ShowWarning(title, message, details, btnOk);
		}

		private void ShowMultipleBarcodesWarning(BarcodeZoneDef barcodeZoneDef, BarcodeZone barcodeZone, int recognizedBarcodesCount)
		{
			string title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Warning");
			string warning = App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_SeveralBarcodesFound");
			string details = App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_SeveralBarcodesFound_sec", recognizedBarcodesCount, barcodeZoneDef.Name);
			// When a type is set, the longer wording that names the type is used instead.
			if (!string.IsNullOrEmpty(barcodeZoneDef.BarcodeType))
			{
				details = App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_SeveralBarcodesFoundEx_sec", recognizedBarcodesCount, barcodeZoneDef.Name, barcodeZoneDef.BarcodeType);
			}
			string btnOk = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

			Locator.DialogService.ShowWarning(title, warning, details, btnOk);
		}

		/// <summary>
		/// Notifies the user that a barcode type has been automatically assigned to a barcode zone.
		/// </summary>
		private void ShowAutoAssignedBarcodeTypeMessage(BarcodeZoneDef barcodeZoneDef)
		{
			string barcodeType = barcodeZoneDef.BarcodeType;

			string title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Warning");
			string message = App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_BarcodeTypeAssigned");
			string details = App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_BarcodeTypeAssigned_sec", barcodeZoneDef.Name, barcodeType);
			string btnOk = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

			Locator.DialogService.ShowWarning(title, message, details, btnOk);
		}

		/// <summary>
		/// A null or empty type counts every barcode.
		/// </summary>
		private int CountBarcodes(List<Barcode> barcodes, string barcodeType)
		{
			if (string.IsNullOrEmpty(barcodeType))
			{
				return barcodes.Count;
			}

			int result = 0;
			foreach (Barcode barcode in barcodes)
			{
				if (barcode.Type == barcodeType)
				{
					result++;
				}
			}
			return result;
		}

		private Dictionary<string, Barcode> FilterBarcodes(List<Barcode> barcodes)
		{
			// Duplicate types keep their first barcode. A null list gives an empty dictionary.
			Dictionary<string, Barcode> result = new Dictionary<string, Barcode>();
			if (barcodes != null)
			{
				foreach (Barcode barcode in barcodes)
				{
					if (!result.ContainsKey(barcode.Type))
					{
						result.Add(barcode.Type, barcode);
					}
				}
			}
			return result;
		}
		#endregion RecognitionGraph.RecognizeZone()

		#region RecognitionGraph.RecognizeZones()
		// used by any Editor.Graph to refresh on graph switches

		internal bool MustRefreshElements
		{
			get
			{
				return mustRefreshElements;
			}
			set
			{
				mustRefreshElements = value;
			}
		}



		///<summary>refresh the graph - just in the graph is selected / opened</summary>
		public override void RefreshElements(GraphVM graphVM)
		{
			// Only zone nodes are recognized. Anchors are skipped.
			List<NodeVM> zoneNodeVMs = new List<NodeVM>();
			// Get all ZoneNodes from the Graphs.
			foreach (NodeVM n in graphVM.Nodes)
			{
				if (n.Node is ZoneNode)
				{ 
					zoneNodeVMs.Add(n); 
				}
			}
			// With no zones, recognition is skipped and the graph is marked as refreshed, so it is
			// not refreshed again needlessly.
			if (zoneNodeVMs.Count > 0)
			{
				RecognizeZones(zoneNodeVMs);
			}
			else
			{
				//don't refresh if there is no need, in the case there are no zones
				// on the first page of a graph/model definition
				MustRefreshElements = false;
			}
		}


		/// <summary>refresh the graph sample - just in the graph is selected / opened</summary>
		private void RecognizeZones(List<NodeVM> zoneNodeVMs)
		{
			// Go into wait state
			Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Visible;

			// Set zone states and convert bounding box coordinates to absolute coordinates.
			double sampleResolutionDpi = FaceSample.HorizontalResolutionDpi;
				RecZone recZone;
				List<RecZone> recZones = new List<RecZone>();
				foreach (NodeVM zoneNodeVM in zoneNodeVMs)
				{
					if (zoneNodeVM.Node is ZoneNode)
					{
						recZone = CreateRecZone(zoneNodeVM);
						if (recZone != null)
						{
							// This runs on the calling thread, unlike RecognizeZone, and only
							// zones that produce a RecZone are marked in progress.
							zoneNodeVM.ProcessingState = RalviVik.Silverlight.GraphicalEditing4.ProcessingState.Processing;
							recZones.Add(recZone);
						}
					}
				}

				// Get the texts.

			if (recZones.Count > 0)
			{
				// The model receives every zone node, including those without a RecZone.
				RecognizeZonesModel model = new RecognizeZonesModel(Locator.RecognitionService, recZones, zoneNodeVMs, OnZonesRecognized);
				model.Execute();
			}
		}

		private void OnZonesRecognized(RecognizeZonesResult result)
		{
			// Invoke giving the indicator control a chance to refresh.
			Deployment.Current.Dispatcher.BeginInvoke(delegate()
			{
				Locator.Main.RecognitionServiceProcessingIndicatorVisibility = Visibility.Collapsed;
			});

			try
			{
				// The flag is reset before the results are applied, whether or not recognition
				// succeeded.
				this.MustRefreshElements = false;
			}
			finally
			{
			}

			if (result.Error == null)
			{
				Deployment.Current.Dispatcher.BeginInvoke(delegate()
				{
					// On success, every zone node with a view is reset to Ok first. Each zone
					// result then overrides its own node.
					foreach (Node node in Nodes)
					{
						if (node is ZoneNode &&
							node.NodeVM != null)
						{
							node.NodeVM.ProcessingState = RalviVik.Silverlight.GraphicalEditing4.ProcessingState.Idle;
							node.NodeVM.ErrorMessage = string.Empty;
						}
					}
				});

				// Each zone result is handled like a single recognition, including barcode and
				// table handling. This loop runs on the calling thread, and each call posts its
				// own UI updates.
				foreach (RecognizeZoneResult zoneResult in result.ZoneResults)
				{
					this.OnZoneRecognized(zoneResult);
				}
			}
			else
			{
				Deployment.Current.Dispatcher.BeginInvoke(delegate()
				{
					// When the batch fails with no per-zone results, every zone node shows the
					// batch error.
					if (result.ZoneResults == null ||
						result.ZoneResults.Count == 0)
					{
						foreach (Node node in Nodes)
						{
							if (node is ZoneNode)
							{

								// With no per-zone results, every zone node shows the batch error.
								node.NodeVM.ProcessingState = RalviVik.Silverlight.GraphicalEditing4.ProcessingState.Error;
								node.NodeVM.ErrorMessage = result.Error.Message;
							}
						}
					}
					else
					{
						foreach (RecognizeZoneResult zoneResult in result.ZoneResults)
						{
							OnZoneRecognized(zoneResult);
						}
					}
				});
			}

			// This is sent right away, possibly before the posted UI updates have run.
			Messenger.Default.Send<GraphRefreshedEventArgs>(new GraphRefreshedEventArgs(this));
		}

		#endregion RecognitionGraph.RecognizeZones()


		#region RecognitionGraph.GetNodes()
		/// <summary>
		/// Generate the contents of the Nodes property.
		/// </summary>
		/// <returns>The contents of the Nodes property.</returns>
		/// <remarks>
		/// Use the following object relationships:
		/// FaceLayout.Zone -> RecZoneDef.ZoneDefinition (via RecZone.DefinitionGuid)
		/// FaceLayout.Zone.Anchor -> AnchorDef.ZoneDefinition (via Anchor.DefinitionGuid)
		/// RecZoneDef.SourceZoneDef.AnchorDef (via ZoneDefinition.AnchorDefinitionGuid, tricky)
		/// FaceLayout.Zone.Anchor.AnchorDef (via Anchor.DefinitionGuid) uses preselected
		/// AnchorDef as the defining entity!!!
		/// 
		/// RecZone-AnchorZone-Link
		/// FaceLayout.Zone[FayceLayout.LinkableOutputZone] -> RecZoneDef.ZoneDefinition.AnchorZone (via Anchor.DefinitionGuid)
		/// </remarks>
		protected override ObservableCollection<Node> GetNodes()
		{
			ZoneNode zoneNode = null;
			SmartAnchorNode anchorNode;

			ColumnZoneNode columnZoneNode;
			ColumnZone columnZone;

			//----------------------------------------------------------
			ObservableCollection<Node> result = base.GetNodes();

			// Virtual graphs get only the base nodes, with no anchors or zones.
			if (this.FaceLayout != null && !this.IsVirtual)
			{
				// Anchors are added before zones.
				foreach (Anchor anchor in this.FaceLayout.Anchors)
				{
					anchorNode = new SmartAnchorNode(this.Mode, this.ParentProcessType, this.ParentProcess, anchor, this);

					result.Add(anchorNode);
				}

				ElementDef elementDef;
				TableZone tableZone;
				TableZoneNode tableZoneNode;
				foreach (Zone zone in this.FaceLayout.Zones)
				{
					// The node is reset on each pass, so zones of an unknown kind, and barcode
					// zones without a BarcodeZoneDef, add nothing.
					zoneNode = null;
					if (zone is ItemZone)
					{
						zoneNode = new ItemZoneNode(this.Mode, this.ParentProcessType, this.ParentProcess, zone as ItemZone, this);
					}
					else if (zone is BarcodeZone)
					{
						// A barcode zone needs its definition, because the node is built from
						// both.
						elementDef = recognizeActConfig.FindElementDef(zone.DefGuid);
						if (elementDef is BarcodeZoneDef)
						{
							zoneNode = new BarcodeZoneNode(this.Mode, this.ParentProcessType, this.ParentProcess, zone as BarcodeZone, elementDef as BarcodeZoneDef, this);
						}
					}
					else if (zone is TableZone)
					{
						tableZone = zone as TableZone;
						// Table zones whose segment Guid is registered as a multi-page segment get
						// a TableSegmentNode; the rest get a plain TableZoneNode.
						if (recognizeActConfig.IsTableSegment(tableZone.SegmentGuid))
						{
							zoneNode = new TableSegmentNode(this.Mode, this.ParentProcessType, this.ParentProcess, tableZone, this);
						}
						else
						{
							zoneNode = new TableZoneNode(this.Mode, this.ParentProcessType, this.ParentProcess, tableZone, this);
						}

						// Column nodes are added before their table node, so the column nodes come
						// first in Nodes.
						tableZoneNode = zoneNode as TableZoneNode;

						// Only column child zones become nodes. Other child zones of a table are
						// ignored.
						foreach (Zone childZone in ((CompositeZone)tableZone).ChildZones)
						{
							if (childZone is ColumnZone)
							{
								columnZone = childZone as ColumnZone;

								// Each column node is linked to its table before either node is
								// added to the result.
								columnZoneNode = new ColumnZoneNode(this.Mode, this.ParentProcessType, this.ParentProcess, columnZone, this, tableZoneNode);
								tableZoneNode.AddColumnZoneNode(columnZoneNode);
								result.Add(columnZoneNode);
							}
						}
					}

					if (zoneNode != null)
					{
						result.Add(zoneNode);
					}
				}
			}

			return result;
		}

		public List<Zone> GetAnchoredZones(Anchor anchor)
		{
			// This is null if the config returns anything other than a List<Zone>, and
			// GetAnchoredZoneNodes would then fail.
			List<Zone> anchoredZones = recognizeActConfig.GetAnchoredZones(this.FaceLayout, anchor) as List<Zone>;
			return anchoredZones;
		}

		public List<TableZone> GetEndAnchoredTableZones(Anchor endAnchor)
		{
			return recognizeActConfig.GetEndAnchoredTableZones(this.FaceLayout, endAnchor);
		}

		/// <summary>
		/// Anchored zones with no node on this graph are left out.
		/// </summary>
		public List<ZoneNode> GetAnchoredZoneNodes(SmartAnchorNode anchorNode)
		{
			ZoneNode zoneNode;

			List<ZoneNode> zoneNodes = new List<ZoneNode>();
			List<Zone> anchoredZones = GetAnchoredZones(anchorNode.Anchor);
			foreach (Zone anchoredZone in anchoredZones)
			{
				zoneNode = GetZoneNode(anchoredZone);
				if (zoneNode != null)
				{
					zoneNodes.Add(zoneNode);
				}
			}
			return zoneNodes;
		}

		protected Node GetAnchorNode(RalviVik.Silverlight.GraphicalEditing4.Node node)
		{
			Node result = null;

			if (node is ZoneNode)
			{
				ZoneNode zoneNode = node as ZoneNode;
				// The anchor is looked up through the source zone definition.
				SourceZoneDef sourceZoneDef = recognizeActConfig.GetSourceZoneDef(zoneNode.Zone.DefGuid);
				if (sourceZoneDef != null &&
					sourceZoneDef.AnchorType == AnchorType.SmartAnchor)
				{
					// Only smart anchors have a node. Page, edge and whole anchors give null.
					Anchor anchor = recognizeActConfig.GetAnchor(sourceZoneDef.AnchorDefGuid, this.FaceLayout);
					if (anchor != null)
					{
						result = GetSmartAnchorNode(anchor);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Get whether the specified anchor is contained in the FaceLayout.
		/// </summary>
		public bool ContainsAnchor(Anchor anchor)
		{
			bool result = false;

			foreach (Node node in Nodes)
			{
				if (node is SmartAnchorNode)
				{
					SmartAnchorNode smartAnchorNode = node as SmartAnchorNode;
					// The anchor is matched by reference, not by Guid.
					if (smartAnchorNode.Anchor == anchor)
					{
						result = true;
						break;
					}
				}
			}
			return result;
		}

		#endregion RecognitionGraph.GetNodes()

		#region RecognitionGraph.GetAnchorPoint()
		/// <summary>
		/// Get the position of the Anchor showing the described Zone.
		/// </summary>
		/// <param name="node">A node on the GraphVM.</param>
		/// <returns>
		/// The X-Coordinate and Y-Coordinate of the Anchor displaying the indicated Zone, or the origin if the
		/// Anchor is not available.
		/// </returns>
		public override Area GetAnchorPoint(RalviVik.Silverlight.GraphicalEditing4.Node node)
		{
			// This defaults to the origin in pixels, which is returned whenever there is no anchor
			// or no face size.
			Area anchorPoint = new Area();
			anchorPoint.Unit = LengthUnit.Pixel;
			anchorPoint.Width = 0.0;
			anchorPoint.Height = 0.0;

			// Meta zones always use the origin as their anchor point.
			if (node is MetaZoneNode)
			{
				return anchorPoint;
			}
			else if (node is ZoneNode)
			{
				ZoneNode zoneNode = node as ZoneNode;
				SourceZoneDef sourceZoneDef = recognizeActConfig.GetSourceZoneDef(zoneNode.Zone.DefGuid);
				if (sourceZoneDef != null)
				{
					// we ask the one derived from the image - instead of the facelayout, because in the image the definition may have been changed!
					Area faceSize = FaceSample.Image.Area;
					if (faceSize != null)
					{
						switch (sourceZoneDef.AnchorType)
						{
							case AnchorType.SmartAnchor:
								Anchor anchor = recognizeActConfig.GetAnchor(sourceZoneDef.AnchorDefGuid, this.FaceLayout);
								if (anchor != null)
								{
									// The anchor node is used without a null check, so the anchor
									// is assumed to have a node on this graph.
									SmartAnchorNode anchorNode = GetSmartAnchorNode(anchor);

									anchorPoint.Width = anchorNode.Left;
									anchorPoint.Height = anchorNode.Top;
									anchorPoint.Unit = LengthUnit.Pixel;
								}
								break;
							// A Horizontal anchor is offset by the full face width, Vertical by
							// the full height, and Whole by both.
							case AnchorType.Horizontal:
								anchorPoint.Width = faceSize.Width;
								anchorPoint.Height = 0.0;
								anchorPoint.Unit = faceSize.Unit;
								break;
							case AnchorType.Whole:
								anchorPoint.Width = faceSize.Width;
								anchorPoint.Height = faceSize.Height;
								anchorPoint.Unit = faceSize.Unit;
								break;
							case AnchorType.Vertical:
								anchorPoint.Width = 0.0;
								anchorPoint.Height = faceSize.Height;
								anchorPoint.Unit = faceSize.Unit;
								break;
							default:
								break;
						}
					}
				}
			}

			return anchorPoint;
		}
		#endregion RecognitionGraph.GetAnchorPoint()

		#region RecognitionGraph.AddNode()
		public override void AddNode(
			RalviVik.Silverlight.GraphicalEditing4.NodeType nodeType,
			double canvasLeft,
			double canvasTop,
			double width,
			double height,
			string nodeText,
			string nodeName,
			RalviVik.Silverlight.GraphicalEditing4.NodeCreationMode creationMode,
			RalviVik.Silverlight.GraphicalEditing4.Node parentNode
			)
		{
			// The runtime model type of the node type decides what is created. Unknown types are
			// ignored.
			Type nodeModelRuntimeType = nodeType.TypeDefinition.ModelRuntimeType;

			if (nodeModelRuntimeType == typeof(ItemZoneNode))
			{
				this.AddItemZoneNode(nodeType, canvasLeft, canvasTop, width, height, nodeText, nodeName, creationMode, parentNode);
			}
			else if (nodeModelRuntimeType == typeof(BarcodeZoneNode))
			{
				this.AddBarcodeZoneNode(nodeType, canvasLeft, canvasTop, width, height, nodeText, nodeName, creationMode, parentNode);
			}
			else if (nodeModelRuntimeType == typeof(SmartAnchorNode))
			{
				this.AddSmartAnchorNode(nodeType, canvasLeft, canvasTop, width, height, nodeText, nodeName, creationMode, parentNode);
			}
			else if (nodeModelRuntimeType == typeof(TableSegmentNode))
			{
				// This opens a dialog. The segment nodes are created only after it closes with OK
				// or Yes.
				this.AddTableSegmentNodes(nodeType, canvasLeft, canvasTop, width, height, nodeText, nodeName, creationMode, parentNode);
			}
			else if (nodeModelRuntimeType == typeof(TableZoneNode))
			{
				this.AddTableZoneNode(nodeType, canvasLeft, canvasTop, width, height, nodeText, nodeName, creationMode, parentNode);
			}
			else if (nodeModelRuntimeType == typeof(ColumnZoneNode))
			{
					// Columns are added through the editor model for this page index, which is
					// presumably what fires OnNodeViewCreated for the new column.
					this.EditorModel.AddColumnZoneNodes(nodeType, canvasLeft, canvasTop, width, height, parentNode as TableZoneNode, Index);
			}
		}
		#endregion RecognitionGraph.AddNode()


		#region RecognitionGraph.InitializeZone()
		/// <summary>
		/// Used by AddItemZone + TableZones
		/// </summary>
		/// <param name="nodeType"></param>
		/// <param name="zone"></param>
		/// <param name="zoneDef"></param>
		/// <param name="canvasLeft"></param>
		/// <param name="canvasTop"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="nodeText"></param>
		/// <param name="nodeName"></param>
		/// <param name="creationMode"></param>
		/// <param name="parentNode"></param>
		private void InitializeZone(
			RalviVik.Silverlight.GraphicalEditing4.NodeType nodeType,
			Zone zone,
			ZoneDef zoneDef,
			double canvasLeft,
			double canvasTop,
			double width,
			double height,
			string nodeText,
			string nodeName,
			RalviVik.Silverlight.GraphicalEditing4.NodeCreationMode creationMode,
			RalviVik.Silverlight.GraphicalEditing4.Node parentNode )
		{
			// This is shared by all zone kinds. It sets the text, definition link, search strategy
			// and name before the bounding box.
			zone.Text = nodeText;
			zone.DefGuid = zoneDef.Guid;

			// Page numbers are 1-based, so the graph at index 0 searches page 1.
			zoneDef.SearchStrategy.PageNumber = (uint)(this.Model.GetGraphIndex(this) + 1);
			zoneDef.SearchStrategy.Direction.PageOrder = PageOrderType.IncreasingIndex;
			zoneDef.SearchStrategy.Direction.ReadingDirection = ReadingDirectionType.HorizontalLeftToRight;
			zoneDef.Name = nodeName;

			if (creationMode == RalviVik.Silverlight.GraphicalEditing4.NodeCreationMode.UserDefined &&
				nodeType != null)
			{
				// A user-placed zone takes the node type's default size and is shifted by its
				// placement offset. The width and height passed in are ignored.
				zone.BoundingBox = new MeasuredRectangle
				{
					Left = canvasLeft + nodeType.NodeTypeDefinition.PlacementOffsetX,
					Top = canvasTop + nodeType.NodeTypeDefinition.PlacementOffsetY,
					Width = nodeType.NodeTypeDefinition.DefaultWidth,
					Height = nodeType.NodeTypeDefinition.DefaultHeight,
					Unit = LengthUnit.Pixel
				};
			}
			else
			{
				zone.BoundingBox = new MeasuredRectangle
				{
					Left = canvasLeft,
					Top = canvasTop,
					Width = width,
					Height = height,
					Unit = LengthUnit.Pixel
				};
			}
		}
		#endregion RecognitionGraph.InitializeZone()


		#region RecognitionGraph.AddItemZoneNode()
		private void AddItemZoneNode(
			RalviVik.Silverlight.GraphicalEditing4.NodeType nodeType,
			double canvasLeft,
			double canvasTop,
			double width,
			double height,
			string nodeText,
			string nodeName,
			RalviVik.Silverlight.GraphicalEditing4.NodeCreationMode creationMode,
			RalviVik.Silverlight.GraphicalEditing4.Node parentNode)
		{

			ItemZoneDef itemZoneDef = ItemZoneDefFactory.Create();
			ItemZone itemZone = ItemZoneFactory.Create();

			// Initialize the Model configuration object
			InitializeZone(nodeType, itemZone, itemZoneDef, canvasLeft, canvasTop, width, height, nodeText, nodeName, creationMode, parentNode);

			// Ensure unique name for the definition.
			string name = EnsureUniqueName(itemZoneDef);

			// Add the object to the RecognitionActConfiguration structure, thus getting matching object pairs (Zone/ZoneDef)
			this.recognizeActConfig.AddItemZone(name, itemZone, itemZoneDef, this.FaceLayout);

			Node node = new ItemZoneNode(this.Mode, this.ParentProcessType, this.ParentProcess, itemZone, this);
			Nodes.Add(node);
		}
		#endregion RecognitionGraph.AddItemZoneNode()

		#region RecognitionGraph.AddBarcodeZone()
		private void AddBarcodeZoneNode(
					RalviVik.Silverlight.GraphicalEditing4.NodeType nodeType,
					double canvasLeft,
					double canvasTop,
					double width,
					double height,
					string nodeText,
					string nodeName,
					RalviVik.Silverlight.GraphicalEditing4.NodeCreationMode creationMode,
					RalviVik.Silverlight.GraphicalEditing4.Node parentNode)
		{
			BarcodeZoneDef barcodeZoneDef = BarcodeZoneDefFactory.Create();
			BarcodeZone barcodeZone = BarcodeZoneFactory.Create();

			// Initialize the Model configuration object
			InitializeZone(nodeType, barcodeZone, barcodeZoneDef, canvasLeft, canvasTop, width, height, nodeText, nodeName, creationMode, parentNode);

			// Ensure unique name for the definition.
			string name = EnsureUniqueName(barcodeZoneDef);

			// Add the object to the RecognitionActConfiguration structure, thus getting matching object pairs (Zone/ZoneDef)
			this.recognizeActConfig.AddBarcodeZone(name, barcodeZone, barcodeZoneDef, this.FaceLayout);

			Node node = new BarcodeZoneNode(this.Mode, this.ParentProcessType, this.ParentProcess, barcodeZone, barcodeZoneDef, this);
			Nodes.Add(node);
		}
		#endregion RecognitionGraph.AddBarcodeZone()

		#region AddTableZoneNode
		private void AddTableZoneNode(
			RalviVik.Silverlight.GraphicalEditing4.NodeType nodeType,
			double canvasLeft,
			double canvasTop,
			double width,
			double height,
			string nodeText,
			string nodeName,
			RalviVik.Silverlight.GraphicalEditing4.NodeCreationMode creationMode,
			RalviVik.Silverlight.GraphicalEditing4.Node parentNode)
		{
			// Initial default number of columns
			List<ColumnZoneNode> columnZoneNodes = new List<ColumnZoneNode>();
			// A new table always starts with three equal columns that together fill the drawn
			// width.
			const int columnCount = 3;
			ColumnDef columnDef;
			ColumnZoneDef columnZoneDef;
			ColumnZone columnZone;
			TableZoneNode tableZoneNode;
			ColumnZoneNode columnZoneNode;
			double columnWidth = width / columnCount;

			TableDef tableDef = TableDefFactory.Create();

			// Initialize the Model configuration object
			TableZoneDef tableZoneDef = TableZoneDefFactory.Create();
			// The table zone definition points to its new TableDef.
			tableZoneDef.TableDefGuid = tableDef.Guid;
			TableZone tableZone = TableZoneFactory.Create();

			// Initialize the Model configuration object
			InitializeZone(nodeType, tableZone, tableZoneDef, canvasLeft, canvasTop, width, height, nodeText, nodeName, creationMode, parentNode);


			string tableInitialName = App.Instance.Localization.GetLocalizedString("DWPC_XmlGeneration_Table");
			// The table name is made unique, and the TableDef shares it.
			string uniqueTableName = recognizeActConfig.EnsureUniqueTableName(tableInitialName, true);
			tableZoneDef.Name = uniqueTableName;
			tableDef.Name = uniqueTableName;

			// Add the new TableDef
			recognizeActConfig.Body.TableDefs.Add(tableDef);

			// Add the object pair to the RecognitionActConfiguration structure.
			// Zone bounding box and initial child zones are set individually.
			this.recognizeActConfig.AddTableZone(tableDef, tableZone, tableZoneDef, this.FaceLayout);

			// The table node is added before its columns.
			Node node = new TableZoneNode(this.Mode, this.ParentProcessType, this.ParentProcess, tableZone, this);
			Nodes.Add(node);
			tableZoneNode = node as TableZoneNode;

			// Add a number of initial columns
			for (int index = 0; index < columnCount; index++)
			{
				columnDef = ColumnDefFactory.Create();
				// Each column gets an equal share of the table width. For example, a width of 300
				// gives three columns of 100 at left, left+100 and left+200.
				columnDef.Width.Length = columnWidth;
				columnDef.Width.Unit = LengthUnit.Pixel;

				columnZoneDef = ColumnZoneDefFactory.Create();
				columnZoneDef.ColumnDefGuid = columnDef.Guid;
				columnZoneDef.SearchStrategy.PageNumber = (uint)(this.Model.GetGraphIndex(this) + 1);
				columnZoneDef.SearchStrategy.Direction.PageOrder = PageOrderType.IncreasingIndex;
				columnZoneDef.SearchStrategy.Direction.ReadingDirection = ReadingDirectionType.HorizontalLeftToRight;

				string columnInitialName = App.Instance.Localization.GetLocalizedString("DWPC_XmlGeneration_Column");
				// The column numbers used in names start at 1.
				columnZoneDef.Name = recognizeActConfig.EnsureUniqueColumnName(tableDef, uniqueTableName, columnInitialName, index + 1 /* column counter begins with 1 */);
				// The column definition shares the zone definition's name so the XML can be
				// generated again.
				columnDef.Name = columnZoneDef.Name;   //need for xml regeneration

				// Column zones start at the table's top and height, side by side.
				columnZone = ColumnZoneFactory.Create();
				columnZone.DefGuid = columnZoneDef.Guid;
				columnZone.Definition = columnZoneDef;
				columnZone.BoundingBox.Top = canvasTop;
				columnZone.BoundingBox.Left = canvasLeft + index * columnWidth;
				columnZone.BoundingBox.Height = height;
				columnZone.BoundingBox.Width = columnWidth;

				tableDef.Columns.Add(columnDef);

				tableZoneDef.ColumnZoneDefs.Add(columnZoneDef);
				// Column definitions, column zone definitions and child zones are all added in the
				// same order.
				tableZone.ChildZones.Add(columnZone);

				columnZoneNode = new ColumnZoneNode(this.Mode, this.ParentProcessType, this.ParentProcess, columnZone, this, tableZoneNode);
				columnZoneNodes.Add(columnZoneNode);
				tableZoneNode.AddColumnZoneNode(columnZoneNode);
			}
			// Column nodes are added after the table node, unlike in GetNodes.
			foreach (ColumnZoneNode cn in columnZoneNodes)
			{
				Nodes.Add(cn);
			}
		}

		#endregion AddTableZoneNode

		#region AddTableSegment
		private void AddTableSegmentNodes(
			RalviVik.Silverlight.GraphicalEditing4.NodeType nodeType,
			double canvasLeft,
			double canvasTop,
			double width,
			double height,
			string nodeText,
			string nodeName,
			RalviVik.Silverlight.GraphicalEditing4.NodeCreationMode creationMode,
			RalviVik.Silverlight.GraphicalEditing4.Node parentNode)
		{
			ColumnDef columnDef;
			MultiPageTableDefinition multiPageTableDef;
			TableDef tableDef;
			TableSegmentDefinition tableSegDef;
			TableSegmentDefinition tableSegDef2;
			TableZone tableZone;
			TableZoneDef tableZoneDef;
			TableZone tableZone2;
			TableZoneDef tableZoneDef2;

			// First create the respective configuration structure.

			// Create multi page table definition structure with one start column and column zone
			multiPageTableDef = MultiPageTableDefinitionFactory.Create();
			// The dialog needs the sizes of all pages.
			multiPageTableDef.PageSizes = EditorModel.GetAllPageSizes();
			tableDef = TableDefFactory.Create();

			// Initial default number of columns depends on width of table - always at least one
			int maxColumnCount = Math.Max(1, (int)Math.Floor(width / 18.0));
			// The dialog receives the maximum column count, which limits how many columns the user
			// can add.
			int columnCount = Math.Min(3, maxColumnCount);
			double columnWidth = width / columnCount;
			for (int colIndex = 0; colIndex < columnCount; colIndex++)
			{
				columnDef = ColumnDefFactory.Create();
				columnDef.Width.Length = columnWidth;
				columnDef.Width.Unit = LengthUnit.Pixel;
				tableDef.Columns.Add(columnDef);
			}

			// The TableDef holds the columns.
			multiPageTableDef.TableDef = tableDef;

			// Create default segment for table #1
			tableSegDef = TableSegmentDefinitionFactory.Create();

			// Table segment definitions are always defined with PageSize = FaceSize.
			tableSegDef.PageSize = FaceSample.Image.Area;


			// Create table zone structure for the 1st segment of the table
			tableZone = TableZoneFactory.Create();
			// The first segment covers the drawn rectangle.
			tableZone.BoundingBox = new MeasuredRectangle
			{
				Left = canvasLeft,
				Top = canvasTop,
				Width = width,
				Height = height,
				Unit = LengthUnit.Pixel
			};

			double pageHeight = FaceSample.Image.Area.Height;
			double pageWidth = FaceSample.Image.Area.Width;
			// Bottom and Right are stored as offsets from the page's lower and right edges, so
			// they are negative inside the page. For example, top 100, height 200 on a 1000-high
			// page gives a Bottom of -700.
			tableZone.Bottom.Length = canvasTop + height - pageHeight;
			tableZone.Right.Length = canvasLeft + width - pageWidth;
			// Each segment gets a new Guid of its own, which GetNodes uses to identify it.
			tableZone.SegmentGuid = Guid.NewGuid();

			// Create default zone definition structure
			tableZoneDef = TableZoneDefFactory.Create();
			tableZoneDef.SearchStrategy.PageNumber = (uint)(this.Model.GetGraphIndex(this) + 1);
			tableZoneDef.SearchStrategy.Direction.PageOrder = PageOrderType.IncreasingIndex;
			tableZoneDef.SearchStrategy.Direction.ReadingDirection = ReadingDirectionType.HorizontalLeftToRight;
			tableZoneDef.Name = nodeName;
			// The first segment starts at the page and ends with the whole face.
			tableZoneDef.AnchorType = AnchorType.Page;
			tableZoneDef.EndAnchorType = AnchorType.Whole;
			tableZone.DefGuid = tableZoneDef.Guid;
			tableZone.Definition = tableZoneDef;

			// Add the first table segment
			tableSegDef.SegmentTableZone = tableZone;
			tableSegDef.SegmentTableZoneDef = tableZoneDef;
			// The segment stores the page index of this graph so the static multi-page table
			// structure can be matched back to its page; the trailing empty segment uses -1
			// instead.
			tableSegDef.PageIndex = this.Index; // < we need this property to ensure always a right relation, as the Table segments are contained in a static structure! (if "page configurations" are deleted)


			// Create last (second) segment. ### the last always must be empty ###
			tableSegDef2 = TableSegmentDefinitionFactory.Create();
			// The trailing segment has no page size, bounding box, bottom or right until it is
			// configured.
			tableSegDef2.PageSize = null;

			// Create table zone structure for the 2nd segment of the table
			tableZone2 = TableZoneFactory.Create();
			// The trailing segment has no geometry.
			tableZone2.BoundingBox = null;
			tableZone2.Bottom = null;
			tableZone2.Right = null;
			tableZone2.SegmentGuid = Guid.NewGuid();


			// Create empty zone definition structure (anchor == not set!)
			tableZoneDef2 = TableZoneDefFactory.Create();
			tableZoneDef2.SearchStrategy.PageNumber = (uint)(this.Model.GetGraphIndex(this) + 1);
			tableZoneDef2.SearchStrategy.Direction.PageOrder = PageOrderType.IncreasingIndex;
			tableZoneDef2.SearchStrategy.Direction.ReadingDirection = ReadingDirectionType.HorizontalLeftToRight;
			tableZoneDef2.Name = nodeName;
			tableZoneDef2.AnchorType = AnchorType.Page;
			tableZoneDef2.EndAnchorType = AnchorType.SmartAnchor;
			// The trailing empty segment must not refer to a real anchor. An anchor on another
			// page would otherwise be reported as deleted each time a new page configuration is
			// opened.
			tableZoneDef2.EndAnchorDefGuid = Guid.Empty; // < for the empty (additional) page anchors may NOT exist - as a zone can refer
			// to an anchor on any page and after opening a new page configuration the anchor would be detected as deleted every time
			tableZone2.DefGuid = tableZoneDef2.Guid;
			tableZone2.Definition = tableZoneDef2;

			// Add the second table segment - EMPTY
			tableSegDef2.SegmentTableZone = tableZone2;
			tableSegDef2.SegmentTableZoneDef = tableZoneDef2;
			// -1 marks the trailing segment as not yet bound to any page.
			tableSegDef2.PageIndex = -1; // < we need this property to ensure always a right relation, as the Table segments are contained in a static structure! (if "page configurations" are deleted)

			// Add the new structure to the multi page table definition; the editor objects are created
			// delayed, after the dialog has been closed.
			multiPageTableDef.Segments.Add(tableSegDef);
			multiPageTableDef.Segments.Add(tableSegDef2);

			// true opens the dialog for a new table.
			EditMultipageTableDialogVM multipageTableDialogVM =
				new EditMultipageTableDialogVM(true, recognizeActConfig, multiPageTableDef, OnNewMultipageTableDialogClosed);

			multipageTableDialogVM.MaxColumnCount = maxColumnCount;
			EditMultipageTableDialog dialog = new EditMultipageTableDialog(multipageTableDialogVM);
			dialog.Show();
		}

		private void OnNewMultipageTableDialogClosed(MessageBoxResult messageBoxResult, EditMultipageTableDialogVM tableDialogVM)
		{
			// Only Yes or OK commit the table. Any other result discards the structure built in
			// AddTableSegmentNodes.
			if (messageBoxResult == MessageBoxResult.Yes ||
				messageBoxResult == MessageBoxResult.OK)
			{
				string tableInitialName = App.Instance.Localization.GetLocalizedString("DWPC_XmlGeneration_Table");
				// The table and column names are made unique again when the dialog closes, because
				// other tables may have been added while it was open.
				string uniqueTableName = recognizeActConfig.EnsureUniqueTableName(tableInitialName, true);
				tableDialogVM.MultiPageTableDefinition.TableDef.Name = uniqueTableName;

				string columnInitialName = App.Instance.Localization.GetLocalizedString("DWPC_XmlGeneration_Column");
				// Column names are numbered from 1.
				for (int i = 0; i < tableDialogVM.MultiPageTableDefinition.TableDef.Columns.Count; i++)
				{
					tableDialogVM.MultiPageTableDefinition.TableDef.Columns[i].Name = recognizeActConfig.EnsureUniqueColumnName(
							tableDialogVM.MultiPageTableDefinition.TableDef, uniqueTableName, columnInitialName, i + 1 /* column counter begins with 1 */);
				}

				// The multi-page table is added later through the dispatcher, after the dialog has
				// closed, so the editor objects are not created while the dialog is still tearing
				// down.
				Deployment.Current.Dispatcher.BeginInvoke(delegate()
				{
					this.EditorModel.AddMultiPageTable(tableDialogVM.FindTableResult.MultiPageTableDefinition, true);
				});
			}
		}

		// !!! The table and the tableSegNode currently must be saved before calling updateSegmentTableNode
		internal void UpdateTableSegmentNode(TableZone segTableZone, TableSegmentDefinition newSegDef)
		{
			ColumnDef columnDef;
			ColumnZoneDef columnZoneDef;

			// The new geometry is copied from the dialog's segment before the configuration is
			// changed.
			double width = newSegDef.SegmentTableZone.BoundingBox.Width;
			double height = newSegDef.SegmentTableZone.BoundingBox.Height;
			double left = newSegDef.SegmentTableZone.BoundingBox.Left;
			double top = newSegDef.SegmentTableZone.BoundingBox.Top;

			// The table definition is assumed to exist for this segment zone.
			TableZoneDef tableZoneDef = recognizeActConfig.GetTableZoneDef(segTableZone.DefGuid);
			TableDef tableDef = recognizeActConfig.GetTableDef(tableZoneDef.TableDefGuid);

			AnchorType origStartAnchorType = tableZoneDef.AnchorType;
			AnchorType newStartAnchorType = newSegDef.SegmentTableZoneDef.AnchorType;

			AnchorType origEndAnchorType = tableZoneDef.EndAnchorType;
			AnchorType newEndAnchorType = newSegDef.SegmentTableZoneDef.EndAnchorType;

			// The anchor type is set before its Guid is reconciled.
			tableZoneDef.AnchorType = newStartAnchorType;
			if (origStartAnchorType == AnchorType.SmartAnchor ||
				newStartAnchorType == AnchorType.SmartAnchor)
			{
				// Despite its name, this is the anchor chosen in the new segment definition. It is
				// compared with the anchor the current zone definition uses, and nothing changes
				// when they are equal.
				Guid origStartAnchorDefGuid = newSegDef.SegmentTableZoneDef.AnchorDefGuid;
				Guid tableZoneDefStartAnchorDefGuid = tableZoneDef.AnchorDefGuid;
				if (!origStartAnchorDefGuid.Equals(tableZoneDefStartAnchorDefGuid))
				{
					// If this page already holds a transient copy of the chosen anchor, the
					// definition is pointed at that copy instead of creating another one.
					AnchorDef transientStartAnchorDef = recognizeActConfig.GetTransientAnchorDefOfOriginal(origStartAnchorDefGuid, this.Index);
					if (transientStartAnchorDef != null)
					{
						if (!tableZoneDefStartAnchorDefGuid.Equals(transientStartAnchorDef.Guid))
						{
							tableZoneDef.AnchorDefGuid = transientStartAnchorDef.Guid;
						}
					}
					else
					{
						// Otherwise any transient anchor the zone used before is deleted from this
						// page before a new reference is set, so stale copies do not pile up.
						AnchorDef oldTransientStartAnchorDef = recognizeActConfig.GetTransientAnchorDef(tableZoneDefStartAnchorDefGuid, this.Index);
						if (oldTransientStartAnchorDef != null)
						{
							Anchor oldTransientStartAnchor = recognizeActConfig.GetAnchor(oldTransientStartAnchorDef.Guid, this.Index);
							if (oldTransientStartAnchor != null)
							{
								SmartAnchorNode startAnchorNode = GetSmartAnchorNode(oldTransientStartAnchor);
								if (startAnchorNode != null)
								{
									// The transient anchor goes through the regular
									// confirmed-delete path, so its node, anchor and definition
									// are removed together.
									DeleteNodeRequest deleteNodeRequest = new DeleteNodeRequest(startAnchorNode.NodeVM.GraphVM, startAnchorNode.NodeVM, true, new RalviVik.Silverlight.GraphicalEditing4.Rules.RuleSet());
									deleteNodeRequest.DoDelete = true;
									Model.ModelVM.OnDeleteNodeConfirmed(deleteNodeRequest);
								}
							}
						}

						// Check whether the original anchor is contained in the page graph of the table. This covers cases where
						// after a view operation a new table with MANY PAGE instances has been configured and the original anchor
						// is located on another page...
						int anchorPageIndex = recognizeActConfig.GetAnchorDefPageIndex(origStartAnchorDefGuid);
						// A transient copy is made only when the chosen anchor lives on a
						// different, known page. An index of -1 or this page's own index means the
						// original anchor is used directly.
						if (anchorPageIndex != this.Index &&
							anchorPageIndex > -1)
						{
							// Create a transient copy of the selected anchor. This is identified by its SearchString property.
							AnchorDef newTransientStartAnchorDef;
							Anchor newTransientStartAnchor;
							this.CreateTransientAnchor(newSegDef.StartAnchorDef, newSegDef.StartAnchor, out newTransientStartAnchorDef, out newTransientStartAnchor);

							tableZoneDef.AnchorDefGuid = newTransientStartAnchorDef.Guid;

							recognizeActConfig.AddAnchor(newTransientStartAnchor, newTransientStartAnchorDef, this.FaceLayout);
							SmartAnchorNode newTransientStartAnchorNode = new SmartAnchorNode(Mode, this.ParentProcessType, this.ParentProcess, newTransientStartAnchor, this);
							Nodes.Add(newTransientStartAnchorNode);
						}
						else
						{
							tableZoneDef.AnchorDefGuid = origStartAnchorDefGuid;
						}
					}

				}
			}

			// End anchors follow the same rules as start anchors above.
			tableZoneDef.EndAnchorType = newEndAnchorType;
			if (origEndAnchorType == AnchorType.SmartAnchor ||
				newEndAnchorType == AnchorType.SmartAnchor)
			{
				Guid origEndAnchorDefGuid = newSegDef.SegmentTableZoneDef.EndAnchorDefGuid;
				Guid tableZoneDefEndAnchorDefGuid = tableZoneDef.EndAnchorDefGuid;
				if (!origEndAnchorDefGuid.Equals(tableZoneDefEndAnchorDefGuid))
				{
					AnchorDef transientEndAnchorDef = recognizeActConfig.GetTransientAnchorDefOfOriginal(origEndAnchorDefGuid, this.Index);
					if (transientEndAnchorDef != null)
					{
						if (!tableZoneDefEndAnchorDefGuid.Equals(transientEndAnchorDef.Guid))
						{
							// An existing transient copy is reused as the end anchor.
							tableZoneDef.EndAnchorDefGuid = transientEndAnchorDef.Guid;
						}
					}
					else
					{
						// The old transient end anchor is removed before a new reference is set.
						AnchorDef oldTransientEndAnchorDef = recognizeActConfig.GetTransientAnchorDef(tableZoneDefEndAnchorDefGuid, this.Index);
						if (oldTransientEndAnchorDef != null)
						{
							Anchor oldTransientEndAnchor = recognizeActConfig.GetAnchor(oldTransientEndAnchorDef.Guid, this.Index);
							if (oldTransientEndAnchor != null)
							{
								SmartAnchorNode endAnchorNode = GetSmartAnchorNode(oldTransientEndAnchor);
								if (endAnchorNode != null)
								{
									// This is the same delete path as for the start anchor, used
									// for the old transient end anchor.
									DeleteNodeRequest deleteNodeRequest = new DeleteNodeRequest(endAnchorNode.NodeVM.GraphVM, endAnchorNode.NodeVM, true, new RalviVik.Silverlight.GraphicalEditing4.Rules.RuleSet());
									deleteNodeRequest.DoDelete = true;
									Model.ModelVM.OnDeleteNodeConfirmed(deleteNodeRequest);
								}
							}
						}

						// Check whether the original anchor is contained in the page graph of the table. This covers cases where
						// after a view operation a new table with MANY PAGE instances has been configured and the original anchor
						// is located on another page...
						int anchorPageIndex = recognizeActConfig.GetAnchorDefPageIndex(origEndAnchorDefGuid);
						// A known anchor on another page gets a transient copy.
						if (anchorPageIndex != this.Index &&
							anchorPageIndex > -1)
						{
							// Create a transient copy of the selected anchor. This is identified by its SearchString property.
							AnchorDef newTransientEndAnchorDef;
							Anchor newTransientEndAnchor;
							this.CreateTransientAnchor(newSegDef.EndAnchorDef, newSegDef.EndAnchor, out newTransientEndAnchorDef, out newTransientEndAnchor);

							tableZoneDef.EndAnchorDefGuid = newTransientEndAnchorDef.Guid;

							recognizeActConfig.AddAnchor(newTransientEndAnchor, newTransientEndAnchorDef, this.FaceLayout);
							SmartAnchorNode newTransientEndAnchorNode = new SmartAnchorNode(Mode, this.ParentProcessType, this.ParentProcess, newTransientEndAnchor, this);
							// Transient end anchors are shown disabled, so they cannot be selected
							// or edited as ordinary anchors. The matching start-anchor copy made
							// above is left enabled.
							newTransientEndAnchorNode.IsEnabled = false;
							Nodes.Add(newTransientEndAnchorNode);
						}
						else
						{
							tableZoneDef.EndAnchorDefGuid = origEndAnchorDefGuid;
						}
					}
				}
			}

			// The bounding box is updated in place, so anything holding a reference to
			// segTableZone.BoundingBox sees the new values.
			segTableZone.BoundingBox.Left = left;
			segTableZone.BoundingBox.Top = top;
			segTableZone.BoundingBox.Width = width;
			segTableZone.BoundingBox.Height = height;

			// Each column is laid out from the left edge by summing the widths before it. For
			// example, widths 30, 50 and 20 give lefts of left+0, left+30 and left+80.
			double runningWidth = 0;

			ColumnZone columnZone;
			foreach (Zone childZone in ((CompositeZone)segTableZone).ChildZones)
			{
				columnZone = childZone as ColumnZone;
				// Each child zone is assumed to be a column zone with a definition and a
				// ColumnDef.
				columnZoneDef = recognizeActConfig.GetZoneDef(columnZone.DefGuid) as ColumnZoneDef;
				columnDef = recognizeActConfig.GetColumnDef(columnZoneDef.ColumnDefGuid);

				// Each column takes the table's start anchor, because a column is positioned
				// relative to the same anchor as its table.
				columnZoneDef.AnchorType = tableZoneDef.AnchorType;
				if (columnZoneDef.AnchorType == AnchorType.SmartAnchor)
				{
					columnZoneDef.AnchorDefGuid = tableZoneDef.AnchorDefGuid;
				}

				columnZone.BoundingBox.Top = top;
				columnZone.BoundingBox.Left = left + runningWidth;
				columnZone.BoundingBox.Height = height;
				columnZone.BoundingBox.Width = columnDef.Width.Length;
				runningWidth += columnDef.Width.Length;
			}

			// Bound editors are refreshed after the geometry changes.
			TableSegmentNode tableSegmentNode = GetTableSegmentNode(segTableZone);
			if (tableSegmentNode != null)
			{
				tableSegmentNode.RaiseAllPropertiesChanged();
			}
		}

		internal void CreateTransientAnchor(AnchorDef origAnchorDef, Anchor origAnchor, out AnchorDef transientAnchorDef, out Anchor transientAnchor)
		{
			// The transient copy gets a new definition Guid, and OriginalAnchorDefGuid points back
			// to the source definition. This is how GetTransientAnchorDefOfOriginal finds it again
			// later.
			transientAnchor = origAnchor.Clone();

			// Create a transient copy of the selected anchor. This is identified by its SearchString property.
			transientAnchorDef = origAnchorDef.Clone();
			transientAnchorDef.Guid = Guid.NewGuid();
			transientAnchorDef.OriginalAnchorDefGuid = origAnchorDef.Guid;

			// The copy points to its own definition.
			transientAnchor.DefGuid = transientAnchorDef.Guid;
			transientAnchor.Definition = transientAnchorDef;
		}

		internal void AddTableSegmentNode(
			MultiPageTableDefinition multiPageTableDef,
			TableSegmentDefinition tableSegDef,
			bool isNewTable)
		{
			// -1 until an anchor page is looked up.
			int anchorPageIndex = -1;

			ColumnDef columnDef;
			ColumnZoneDef newColumnZoneDef;
			ColumnZoneDef normColumnZoneDef;
			Anchor normAnchor;
			AnchorDef normAnchorDef;
			ColumnZone normColumnZone;
			ColumnZone oldColumnZone;

			TableSegmentNode tableSegmentNode = null;
			ColumnZoneNode columnZoneNode;
			List<ColumnZoneNode> columnZoneNodes = new List<ColumnZoneNode>();
			double width = tableSegDef.SegmentTableZone.BoundingBox.Width;
			double height = tableSegDef.SegmentTableZone.BoundingBox.Height;
			double left = tableSegDef.SegmentTableZone.BoundingBox.Left;
			double top = tableSegDef.SegmentTableZone.BoundingBox.Top;

			// Initialize the Model configuration object
			TableZoneDef normTableZoneDef = TableZoneDefFactory.Create();
			// The segment definition's Guid is reused so existing references to this segment's
			// zone definition still resolve after normalisation.
			normTableZoneDef.Guid = tableSegDef.SegmentTableZoneDef.Guid;
			normTableZoneDef.TableDefGuid = multiPageTableDef.TableDef.Guid;

			// The segment's start anchor type is taken over.
			normTableZoneDef.AnchorType = tableSegDef.SegmentTableZoneDef.AnchorType;
			if (normTableZoneDef.AnchorType == AnchorType.SmartAnchor)
			{
				// Check whether the original anchor is contained in the page graph of the table. This covers cases where
				// after a view operation (layout designer re-display) a new table with MANY PAGE instances has been configured
				// and the original anchor is located on another page...
				anchorPageIndex = recognizeActConfig.GetAnchorDefPageIndex(tableSegDef.SegmentTableZoneDef.AnchorDefGuid);
				// Unlike UpdateTableSegmentNode, this check has no guard against -1, so an anchor
				// whose page cannot be found also gets a transient copy.
				if (anchorPageIndex != this.Index)
				{
					// Create a transient copy of the selected anchor. This is identified by its SearchString property.
					CreateTransientAnchor(tableSegDef.StartAnchorDef, tableSegDef.StartAnchor, out normAnchorDef, out normAnchor);

					normTableZoneDef.AnchorDefGuid = normAnchorDef.Guid;

					recognizeActConfig.AddAnchor(normAnchor, normAnchorDef, this.FaceLayout);
					SmartAnchorNode newNormAnchorNode = new SmartAnchorNode(Mode, this.ParentProcessType, this.ParentProcess, normAnchor, this);
					newNormAnchorNode.IsEnabled = false;
					Nodes.Add(newNormAnchorNode);
				}
				else
				{
					normTableZoneDef.AnchorDefGuid = tableSegDef.SegmentTableZoneDef.AnchorDefGuid;
				}
			}

			// The segment's end anchor type is taken over.
			normTableZoneDef.EndAnchorType = tableSegDef.SegmentTableZoneDef.EndAnchorType;
			if (normTableZoneDef.EndAnchorType == AnchorType.SmartAnchor)
			{
				// Check whether the original anchor is contained in the page graph of the table. This covers cases where
				// after a view operation (layout designer re-display) a new table with MANY PAGE instances has been 
				// configured and the original anchor is located on another page...
				anchorPageIndex = recognizeActConfig.GetAnchorDefPageIndex(tableSegDef.SegmentTableZoneDef.EndAnchorDefGuid);
				// The end anchor also gets a transient copy unless it is on this page.
				if (anchorPageIndex != this.Index)
				{
					// Create a transient copy of the selected anchor. This is identified by its SearchString property.
					CreateTransientAnchor(tableSegDef.EndAnchorDef, tableSegDef.EndAnchor, out normAnchorDef, out normAnchor);

					normTableZoneDef.EndAnchorDefGuid = normAnchorDef.Guid;

					recognizeActConfig.AddAnchor(normAnchor, normAnchorDef, this.FaceLayout);
					SmartAnchorNode newNormAnchorNode = new SmartAnchorNode(Mode, this.ParentProcessType, this.ParentProcess, normAnchor, this);
					newNormAnchorNode.IsEnabled = false;
					Nodes.Add(newNormAnchorNode);
				}
				else
				{
					normTableZoneDef.EndAnchorDefGuid = tableSegDef.SegmentTableZoneDef.EndAnchorDefGuid;
				}
			}

			// Every segment takes the table's name.
			string tableName = multiPageTableDef.TableDef.Name;

			// Initialize the Model configuration object
			TableZone normTableZone = TableZoneFactory.Create();
			normTableZone.Guid = tableSegDef.SegmentTableZone.Guid;

			// Initialize the Model configuration object
			InitializeZone(null, normTableZone, normTableZoneDef, left, top, width, height, string.Empty,
						tableName, NodeCreationMode.Programmatically, null);

			// The segment zone is registered under the table's Guid and this page's index.
			recognizeActConfig.AddTableSegment(multiPageTableDef.TableDef.Guid, normTableZone, normTableZoneDef, this.Index);

			// Create Table Node and add it to the Graph.
			tableSegmentNode = new TableSegmentNode(this.Mode, this.ParentProcessType, this.ParentProcess, normTableZone, this);
			// The segment node is added before its column nodes.
			Nodes.Add(tableSegmentNode);

			// The running total of column widths so far.
			double runningWidth = 0;

			// now add all columns which the user has defined in the multi page table wizard
			for (int index = 0; index < multiPageTableDef.TableDef.Columns.Count; index++)
			{
				columnDef = multiPageTableDef.TableDef.Columns[index];

				// Take over the pre-set zone definition for the column, if there is one
				newColumnZoneDef = null;
				// There may be fewer preset column definitions or child zones than TableDef
				// columns. Beyond that point, new Guids from the factories are used.
				if (index < tableSegDef.SegmentTableZoneDef.ColumnZoneDefs.Count)
				{
					newColumnZoneDef = tableSegDef.SegmentTableZoneDef.ColumnZoneDefs[index];
				}


				oldColumnZone = null;
				if (index < ((CompositeZone)tableSegDef.SegmentTableZone).ChildZones.Count)
				{
					oldColumnZone = ((CompositeZone)tableSegDef.SegmentTableZone).ChildZones[index] as ColumnZone;
				}

				// create a new column zone definition anyway
				normColumnZoneDef = ColumnZoneDefFactory.Create();
				// The Guids of existing column zone definitions and zones are kept, so connections
				// that refer to them stay valid.
				if (newColumnZoneDef != null)
				{
					normColumnZoneDef.Guid = newColumnZoneDef.Guid;
				}

				normColumnZoneDef.ColumnDefGuid = columnDef.Guid;
				normColumnZoneDef.SearchStrategy.PageNumber = (uint)(this.Model.GetGraphIndex(this) + 1);
				normColumnZoneDef.SearchStrategy.Direction.PageOrder = PageOrderType.IncreasingIndex;
				normColumnZoneDef.SearchStrategy.Direction.ReadingDirection = ReadingDirectionType.HorizontalLeftToRight;
				normColumnZoneDef.Name = columnDef.Name;

				// The column takes its table's anchor.
				normColumnZoneDef.AnchorType = normTableZoneDef.AnchorType;
				if (normColumnZoneDef.AnchorType == AnchorType.SmartAnchor)
				{
					normColumnZoneDef.AnchorDefGuid = normTableZoneDef.AnchorDefGuid;
				}


				// Create the ColumnZone
				normColumnZone = ColumnZoneFactory.Create();
				if (oldColumnZone != null)
				{
					normColumnZone.Guid = oldColumnZone.Guid;
				}

				// The column zone is linked to its new definition.
				normColumnZone.DefGuid = normColumnZoneDef.Guid;
				normColumnZone.Definition = normColumnZoneDef;
				normColumnZone.BoundingBox.Top = top;
				normColumnZone.BoundingBox.Left = left + runningWidth;
				normColumnZone.BoundingBox.Height = height;
				normColumnZone.BoundingBox.Width = columnDef.Width.Length;
				runningWidth += columnDef.Width.Length;

				// synchronize the column zone definitions of the table and the columns of the segment table zone
				normTableZoneDef.ColumnZoneDefs.Add(normColumnZoneDef);
				((CompositeZone)normTableZone).ChildZones.Add(normColumnZone);

				// Create new (sub)visual in configuration editor.
				columnZoneNode = new ColumnZoneNode(Mode, this.ParentProcessType, this.ParentProcess, normColumnZone, this, tableSegmentNode);
				columnZoneNodes.Add(columnZoneNode);
				tableSegmentNode.AddColumnZoneNode(columnZoneNode);
			}

			// Column nodes are added after the segment node.
			foreach (ColumnZoneNode cn in columnZoneNodes)
			{
				Nodes.Add(cn);
			}
		}
		#endregion AddTableSegment


		#region AddColumnZoneNode
		// when a node is appended to a graph with active columns!!!!
		internal void AddColumnZoneNode(TableZone tableZone, ColumnZone colZone)
		{
			// get the existing tableZone
			TableZoneNode tableZoneNode = GetTableZoneNode(tableZone);
			// The table must already have a node on this graph.
			if (tableZoneNode == null)
			{
				throw new ArgumentException("Cannot add a new ColumnZoneNode because the containing TableZoneNode was not found.");
			}


			ColumnZoneNode columnZoneNode = new ColumnZoneNode(Mode, this.ParentProcessType, this.ParentProcess, colZone, this, tableZoneNode);
			// This marks the column as appended to a table that already has active columns, as
			// opposed to one created with the table.
			columnZoneNode.IsAppendedChild = true;
			tableZoneNode.AddColumnZoneNode(columnZoneNode);

			Nodes.Add(columnZoneNode);
		}
		#endregion AddColumnZoneNode


		#region RecognitionGraph.AddSmartAnchorNode()
		/// <summary>
		/// Low level method
		/// </summary>
		/// <param name="nodeType"></param>
		/// <param name="canvasLeft"></param>
		/// <param name="canvasTop"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="nodeText"></param>
		/// <param name="nodeName"></param>
		/// <param name="creationMode"></param>
		/// <param name="parentNode"></param>
		/// <returns></returns>
		private Node AddSmartAnchorNode(
			RalviVik.Silverlight.GraphicalEditing4.NodeType nodeType,
			double canvasLeft,
			double canvasTop,
			double width,
			double height,
			string nodeText,
			string nodeName,
			RalviVik.Silverlight.GraphicalEditing4.NodeCreationMode creationMode,
			RalviVik.Silverlight.GraphicalEditing4.Node parentNode
			)
		{
			// Add the new Anchor and AnchorDef to the RecognitionActConfiguration structure.
			Anchor anchor = AnchorFactory.Create();

			// The anchor position is the drop point minus the node type's position offset, so the
			// stored box matches the visual origin.
			double left = canvasLeft - nodeType.NodeTypeDefinition.PositionOffsetX;
			double top = canvasTop - nodeType.NodeTypeDefinition.PositionOffsetY;
			anchor.BoundingBox = new MeasuredRectangle
			{
				Left = left,
				Top = top,
				Width = width,
				Height = height,
				Unit = LengthUnit.Pixel
			};

			// The node text becomes the anchor's search string.
			AnchorDef anchorDef = AnchorDefFactory.Create();
			anchorDef.SearchString = nodeText;
			anchorDef.Name = nodeName;
			return AddAnchor(anchor, anchorDef);
		}

		/// <summary>
		/// This registers the anchor and adds its node.
		/// </summary>
		public SmartAnchorNode AddAnchor(Anchor anchor, AnchorDef anchorDef)
		{
			string name = EnsureUniqueName(anchorDef);
			// The given name is passed on to the config, and the node is added only after the
			// anchor has been registered.
			this.recognizeActConfig.AddAnchor(name, anchor, anchorDef, this.FaceLayout);

			SmartAnchorNode node = new SmartAnchorNode(this.Mode, this.ParentProcessType, this.ParentProcess, anchor, this);
			this.Nodes.Add(node);

			return node;
		}

		#endregion RecognitionGraph.AddSmartAnchorNode()


		#region RecognitionGraph.EnsureUnique()
		/// <summary>
		/// Returns a unique name for the definition.
		/// </summary>
		public string EnsureUniqueName(ElementDef def)
		{
			// An empty name is replaced with a localized default for zones or anchors. The true
			// flag passed in that case, and false for a user-given name, is handed straight to
			// EnsureUniqueName.
			if (string.IsNullOrEmpty(def.Name))
			{
				string initialName = string.Empty;
				if (def is ZoneDef)
				{
					initialName = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_ZoneDefaultName");
				}
				else if (def is AnchorDef)
				{
					initialName = App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_AnchorDefaultName");
				}

				// A default name is used when none is given.
				return recognizeActConfig.EnsureUniqueName(initialName, true);
			}

			// The existing name is made unique without the flag that default names use.
			return recognizeActConfig.EnsureUniqueName(def.Name, false);
		}
		#endregion RecognitionGraph.EnsureUnique()


		#region RecognitionGraph.GetTableZoneNode()
		public TableZoneNode GetTableZoneNode(TableZone tableZone)
		{
			TableZoneNode valueRet = null;

			foreach (Node node in Nodes)
			{
				if (node is TableZoneNode)
				{
					TableZoneNode tableZoneNode = node as TableZoneNode;
					// The table zone is matched by reference. A table segment node is also a match
					// if TableSegmentNode derives from TableZoneNode.
					if (tableZoneNode.TableZone == tableZone)
					{
						valueRet = tableZoneNode;
						break;
					}
				}
			}

			return valueRet;
		}

		public TableSegmentNode GetTableSegmentNode(TableZone tableZone)
		{
			TableSegmentNode valueRet = null;

			foreach (Node node in Nodes)
			{
				if (node is TableSegmentNode)
				{
					TableSegmentNode tableSegmentNode = node as TableSegmentNode;
					if (tableSegmentNode.TableZone == tableZone)
					{
						valueRet = tableSegmentNode;
						break;
					}
				}
			}

			return valueRet;
		}

		#endregion RecognitionGraph.GetTableZoneNode()


		#region RecognitionGraph.GetColumnZoneNode()
		public ColumnZoneNode GetColumnZoneNode(ColumnZone columnZone)
		{
			ColumnZoneNode columnZoneNode = null;

			foreach (Node node in this.Nodes)
			{
				if (node is ColumnZoneNode)
				{
					ColumnZoneNode n = node as ColumnZoneNode;
					// The column zone is matched by reference.
					if (n.ColumnZone == columnZone)
					{
						columnZoneNode = n;
						break;
					}
				}
			}

			return columnZoneNode;
		}

		public Boolean IsColumnConnected(ColumnDef columnDef)
		{
			bool result = false;

			// A column counts as connected only if its zone on this page has at least one outgoing
			// link.
			ColumnZone columnZone = this.RecognizeActConfig.GetColumnZone(columnDef, this.Index);
			if (columnZone != null)
			{
				ColumnZoneNode columnZoneNode = this.GetColumnZoneNode(columnZone);
				if (columnZoneNode != null)
				{
					List<RalviVik.Silverlight.GraphicalEditing4.LinkVM> outgoingLinks = GraphVM.GetOutgoingLinks(columnZoneNode.NodeVM);
					result = (outgoingLinks.Count > 0);
				}
			}

			return result;
		}
		#endregion RecognitionGraph.GetColumnZoneNode()



		#region RecognitionGraph.DeleteNode()
		/// <summary>
		/// Delete a node on the graph.
		/// </summary>
		/// <param name="node">The node to delete.</param>
		/// <returns>true if the node was deleted.</returns>       
		public override bool DeleteNode(RalviVik.Silverlight.GraphicalEditing4.Node node)
		{
			bool bResult = false;

			// Only zone and smart anchor nodes can be deleted; any other node returns false.
			if (node is ZoneNode)
			{
				ZoneNode zoneNode = node as ZoneNode;
				Zone zone = zoneNode.Zone;
				// The node is deleted only if its zone still belongs to this face layout, which
				// stops a zone from being deleted twice. Otherwise the method returns false.
				if (this.RecognizeActConfig.GetZone(this.FaceLayout, zone.Guid) != null)
				{
					// Before deleting a ZONE we check if the assigned anchor was selected and
					// deselect it again because it will not be regained after deletion (see OnSelectedElementChanged()).
					// We don't delete the anchor here because in the case of column deletion we don't know any better whether
					// the anchor is possibly needed by other columns or not.
					Node anchorNode = GetAnchorNode(zoneNode);
					// The anchor is deselected but not deleted, because other columns may still
					// need it.
					if (anchorNode != null)
					{
						if (anchorNode.NodeVM.SelectionState == SelectionState.Highlighted)
						{
							anchorNode.NodeVM.SelectionState = SelectionState.Unselected;
						}
					}

					// Remove all assigned links first, then remove the zone.
					IEnumerable<Connection> connections = this.RecognizeActConfig.GetAllConnectionsForZone(zone);
					foreach (Connection connection in connections)
					{
						LinkBase link = this.GetConnectionLink(connection);
						if (link != null)
						{
							this.DeleteLink(link);
						}
					}

					// Column and table deletions go through the editor model, which handles the
					// other pages as well.
					if (zone is ColumnZone)
					{
						ColumnZoneNode columnZoneNode = node as ColumnZoneNode;

						this.EditorModel.DeleteColumnZoneNodes(columnZoneNode, this.Index);

						// a column belongs to a tablegroup or table configuration
						TableZoneNode tableZoneNode = columnZoneNode.Parent as TableZoneNode;
						// A column is removed from its parent table node before the base delete,
						// keeping the table's child list in step with the graph.
						tableZoneNode.RemoveColumnZoneNode(columnZoneNode);

						bResult = base.DeleteNode(node);
					}
					else if (zone is TableZone)
					{
						// The editor model deletes the table's nodes for this page index.
						TableZoneNode tableZoneNode = node as TableZoneNode;
						this.EditorModel.DeleteTableZoneNodes(tableZoneNode, this.Index);

						bResult = base.DeleteNode(node);
					}
					else
					{
						// Other zones are removed only from this face layout.
						recognizeActConfig.DeleteZone(this.FaceLayout, zone);

						bResult = base.DeleteNode(node);
					}
					(Model as EditorModel).UpdateIndexActivityStatus();
				}
			}
			else if (node is SmartAnchorNode)
			{
				SmartAnchorNode anchorNode = node as SmartAnchorNode;
				Anchor anchor = anchorNode.Anchor;

				// An anchor that is not in this face layout is not deleted, and the method returns
				// false.
				if (this.FaceLayout.Anchors.Contains(anchor))
				{
					// Deselect any node that will become orphaned because of this anchor's deletion.
					List<ZoneNode> anchoredZoneNodes = this.GetAnchoredZoneNodes(anchorNode);
					foreach (ZoneNode anchoredZoneNode in anchoredZoneNodes)
					{
						if (anchoredZoneNode.NodeVM.SelectionState == SelectionState.Highlighted)
						{
							anchoredZoneNode.NodeVM.SelectionState = SelectionState.Unselected;
						}
					}

					// The anchor is removed from the configuration before the node is deleted and
					// the notice is sent, so listeners see it already gone.
					this.EditorModel.DeleteAnchor(this.FaceLayout, anchor, this.Index);
					bResult = base.DeleteNode(node);

					// Notify that a SmartAnchor has been deleted.
					AnchorDeletedEventArgs message = new AnchorDeletedEventArgs(this, this.Index, anchor);
					Messenger.Default.Send<AnchorDeletedEventArgs>(message);
				}
			}

			return bResult;
		}

		/// <summary>
		/// Removes the transient anchor node, the anchor and its definition.
		/// </summary>
		/// <param name="transientAnchor"></param>
		internal void DeleteTransientAnchor(Anchor transientAnchor)
		{
			SmartAnchorNode anchorNode = GetSmartAnchorNode(transientAnchor);
			if (anchorNode != null)
			{
				// The node is removed directly rather than through DeleteNode, so no
				// AnchorDeletedEventArgs is sent and no anchored zones are deselected.
				this.Nodes.Remove(anchorNode);
			}

			// The anchor is removed from the face layout only if it is there.
			if (this.FaceLayout.Anchors.Contains(transientAnchor))
			{
				this.FaceLayout.Anchors.Remove(transientAnchor);
			}

			// The definition is deleted too, so no orphaned transient definition is left behind.
			AnchorDef anchorDef = this.RecognizeActConfig.GetAnchorDef(transientAnchor);
			if (anchorDef != null)
			{
				this.RecognizeActConfig.DeleteAnchorDef(anchorDef);
			}
		}

		public ZoneNode GetZoneNode(Zone zone)
		{
			ZoneNode zoneNode = null;

			foreach (Node node in this.Nodes)
			{
				if (node is ZoneNode)
				{
					ZoneNode n = node as ZoneNode;
					// The zone is matched by reference against the nodes of this graph only.
					if (n.Zone == zone)
					{
						zoneNode = n;
						break;
					}
				}
			}

			return zoneNode;
		}

		public LinkBase GetConnectionLink(Connection connection)
		{
			LinkBase link = null;

			foreach (RalviVik.Silverlight.GraphicalEditing4.Link externalLink in this.ExternalLinks)
			{
				if (externalLink is LinkBase)
				{
					LinkBase n = externalLink as LinkBase;
					// Only external links are searched, because connections end outside this
					// graph.
					if (n.Connection == connection)
					{
						link = n;
						break;
					}
				}
			}

			return link;
		}

		public SmartAnchorNode GetSmartAnchorNode(Anchor anchor)
		{
			SmartAnchorNode smartAnchorNode = null;

			foreach (Node node in this.Nodes)
			{
				if (node is SmartAnchorNode)
				{
					SmartAnchorNode n = node as SmartAnchorNode;
					// This is null when the anchor has no node on this graph.
					if (n.Anchor == anchor)
					{
						smartAnchorNode = n;
						break;
					}
				}
			}

			return smartAnchorNode;
		}

		public ConnectionTargetNode GetConnectionTargetNode(ObservableCollection<Connection> target)
		{
			ConnectionTargetNode connectionTargetNode = null;

			foreach (Node node in this.ExternalNodes)
			{
				if (node is ConnectionTargetNode)
				{
					ConnectionTargetNode n = node as ConnectionTargetNode;
					// The connection collection is matched by reference.
					if (n.Target == target)
					{
						connectionTargetNode = n;
						break;
					}
				}
			}

			return connectionTargetNode;
		}

		public void DeleteZoneNodes()
		{
			// Nodes are collected first and deleted in a second pass, because DeleteNode changes
			// Nodes and the collection cannot change while it is being enumerated.
			List<Node> deletableNodes = new List<Node>();
			foreach (Node node in Nodes)
			{
				if (node is ZoneNode)
				{
					deletableNodes.Add(node);
				}
			}

			// Each zone node is deleted through DeleteNode.
			foreach (ZoneNode node in deletableNodes)
			{
				this.DeleteNode(node);
			}
		}

		public void DeleteSmartAnchorNodes()
		{
			// Nodes are collected into a separate list first, for the same reason as in
			// DeleteZoneNodes.
			List<Node> deletableNodes = new List<Node>();
			foreach (Node node in Nodes)
			{
				if (node is SmartAnchorNode)
				{
					deletableNodes.Add(node);
				}
			}

			// Each anchor node is deleted through DeleteNode.
			foreach (SmartAnchorNode node in deletableNodes)
			{
				this.DeleteNode(node);
			}
		}
		#endregion RecognitionGraph.DeleteNode()
		#endregion RecognitionGraph.Methods
	}
}
