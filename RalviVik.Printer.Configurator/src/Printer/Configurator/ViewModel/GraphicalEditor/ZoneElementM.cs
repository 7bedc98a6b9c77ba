/*
 * Exposes one recognition zone to the graphical editor's property panel as a bindable view model.
 * It ties together the zone's definition, its configured Zone element and the canvas NodeVM, and
 * shows the element's pixel bounding box as locale-unit layout values. Getters read
 * CfgElement.BoundingBox and ask the node's graph for the allowed pixel bounds. Setters convert
 * the typed value back to pixels, let the graph compute the effective value, and write it to the
 * NodeVM; they then queue change notifications on the UI dispatcher and, for table zones, re-run
 * table recognition. Shared state includes ElementsPanelVM.IsSwitchingAnchor, which temporarily
 * widens every Min/Max bound. The barcodeTypes cache is filled by the BarcodeTypes getter, which
 * must run before the index and selectability getters that read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Controls.Dialog;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.WAFServices.DataContracts.Common;
using GalaSoft.MvvmLight.Command;

namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
    /// <summary>
    /// View model for one zone. Definition holds the zone's settings, CfgElement holds the
    /// recognized element with its bounding box and text, and Node is the canvas node that setters
    /// move and resize.
    /// </summary>
    public class ZoneElementM :
        ElementBaseM,
        IPCElementModel<ZoneDef, Zone>
    {
        /// <summary>
        /// Name passed to RaisePropertyChanged whenever RecognizedTextLabelVisibility has to be
        /// re-read, for example from RaiseAllPropertiesChanged.
        /// </summary>
        public const string RecognizedTextLabelVisibilityPropertyName = "RecognizedTextLabelVisibility";

        #region Properties

        /// <summary>
        /// Runs OnMaximizeZone, which stretches the zone over the page and recognizes it again.
        /// </summary>
        public RelayCommand MaximizeZone { get; private set; }
        public RelayCommand ResetRecognizedText { get; private set; }
        /// <summary>
        /// Opens the multi-page table dialog; CanEditMultiPageTableAnchors always returns true, so
        /// the command is never disabled.
        /// </summary>
        public RelayCommand EditMultiPageTableCmd { get; private set; }

        #endregion

        #region Constructon

        /// <summary>
        /// Passes updateAlways = false, so only the first Text change coming from CfgElement is
        /// forwarded (see textUpdated).
        /// </summary>
        public ZoneElementM(ElementsPanelVM parentVM, ZoneDef def, Zone zone, NodeVM node)
            : this(parentVM, def, zone, node, false)
        {
        }

        /// <summary>
        /// Three-state gate for forwarding CfgElement Text changes. null forwards every change.
        /// false forwards the next change and then becomes true. true forwards none. Trace with
        /// updateAlways = false: the field starts as false, the first "Text" event raises Text and
        /// sets it to true, and later events are swallowed.
        /// </summary>
        bool? textUpdated = null;

        /// <summary>
        /// Stores the collaborators and subscribes to change events on the zone, its bounding box
        /// and the definition. zone, zone.BoundingBox and def must be non-null here, because the
        /// subscriptions at the end dereference them.
        /// </summary>
        public ZoneElementM(ElementsPanelVM parentVM, ZoneDef def, Zone zone, NodeVM node, bool updateAlways)
        {
            // updateAlways = true leaves textUpdated null, so every Text change is forwarded.
            if (!updateAlways)
            {
                textUpdated = false;
            }
            ElementsPanelVM = parentVM;
            Definition = def;
            CfgElement = zone;
            Node = node;

            // Commands are created before the event subscriptions, so they exist before any
            // handler can raise notifications.
            MaximizeZone = new RelayCommand(OnMaximizeZone);
            EditMultiPageTableCmd = new RelayCommand(OnEditMultiPageTableAnchors, CanEditMultiPageTableAnchors);
            ResetRecognizedText = new RelayCommand(() =>
            {
            });

            // Zone-level changes are handled for "Barcodes" and "Text" only; other property names
            // are ignored in the handler.
            CfgElement.PropertyChanged += CfgElement_PropertyChanged;
            // Any bounding-box change re-raises every property, because layout values, Min/Max
            // bounds, enabled flags and the maximize button all derive from the box.
            CfgElement.BoundingBox.PropertyChanged += CfgElement_BoundingBoxChanged;
            // Needed so that a BarcodeType change on a barcode definition refreshes the selected
            // index and selectability.
            Definition.PropertyChanged += Definition_PropertyChanged;
        }
        #endregion 

        /// <summary>
        /// Unconditionally true, so EditMultiPageTableCmd can always execute.
        /// </summary>
        public bool CanEditMultiPageTableAnchors()
        {
            return true;
        }
        /// <summary>
        /// Finds the recognition config for the current navigation page and resolves this table
        /// zone's table definition through its segment Guid. It refreshes the page sizes of the
        /// multi-page definition and opens the edit dialog. Results come back through
        /// OnEditMultipageTableDialogClosed. Nothing happens if the element is not a TableZone or
        /// if either lookup returns null.
        /// </summary>
        public void OnEditMultiPageTableAnchors()
        {
            // Relies on the "Locator" application resource being present; the Locator getter
            // returns null when it is missing.
            PrinterConfiguration printerConfig = Locator.Main.CurrentConfiguration.Model;
            ProcessDefAccessor processDefAccessor = new ProcessDefAccessor(printerConfig.BusinessProcess as ProcessDef);

            RecognizeActConfig recActConfig;
            int navIndex = Locator.Main.SelectedNavIndex;
            NavItemVM selectedNav = Locator.Main.NavVM.Items[navIndex];
            // The "/XmlGeneration" page edits the metadata recognition config; every other page
            // edits the ordinary recognition config.
            if (selectedNav.Uri != "/XmlGeneration")
                recActConfig = processDefAccessor.RecognizeActConfig;
            else
                recActConfig = processDefAccessor.RecognizeMetadataActConfig;

            // Only table zones carry multi-page table data; for any other zone type the command
            // has no effect.
            if (CfgElement is TableZone)
            {
                TableZone tableZone = CfgElement as TableZone;
                TableDef tableDef = recActConfig.GetTableDefOfSegmentTableZone(tableZone.SegmentGuid);
                if (tableDef != null)
                {
                    MultiPageTableDefinition multiPageTableDefinition = recActConfig.GetMultiPageTableDefinition(tableDef);
                    if (multiPageTableDefinition != null)
                    {
                        // Page sizes are re-read from the editor model each time the dialog opens.
                        // Each segment's PageIndex then indexes into that list, so every segment's
                        // PageIndex must be a valid position in it.
                        multiPageTableDefinition.PageSizes = (ElementsPanelVM.CurrentGraphVM.Graph as RecognitionGraph).EditorModel.GetAllPageSizes();
                        foreach (TableSegmentDefinition segDef in multiPageTableDefinition.Segments)
                        {
                            segDef.PageSize = multiPageTableDefinition.PageSizes[segDef.PageIndex];
                        }
                        EditMultipageTableDialogVM tableVM = new EditMultipageTableDialogVM(false, recActConfig, multiPageTableDefinition, OnEditMultipageTableDialogClosed);
                        // Width of the first segment's table zone divided by 18, rounded down,
                        // with at least 1. Example: width 100 gives floor(5.55) = 5, and width 10
                        // gives floor(0.55) = 0, raised to 1. Segments must contain at least one
                        // entry.
                        tableVM.MaxColumnCount = Math.Max(1, (int)Math.Floor(multiPageTableDefinition.Segments[0].SegmentTableZone.BoundingBox.Width / 18.0d));
                        EditMultipageTableDialog editMultipageTableDialog = new EditMultipageTableDialog(tableVM);
                        // The dialog's outcome is delivered through the
                        // OnEditMultipageTableDialogClosed callback given to its view model.
                        editMultipageTableDialog.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Applies the edited multi-page table only when the dialog closes with OK or Yes; every
        /// other result discards the edits. Node must be a TableNodeVM whose Node is a
        /// TableZoneNode, because the casts below are dereferenced without checks.
        /// </summary>
        private void OnEditMultipageTableDialogClosed(MessageBoxResult messageBoxResult, EditMultipageTableDialogVM tableDialogVM)
        {
            if (messageBoxResult == MessageBoxResult.OK || messageBoxResult == MessageBoxResult.Yes)
            {
                // The update is queued on the UI dispatcher, so it runs after the close callback
                // has returned rather than inside it.
                Deployment.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    RecognitionGraph graph = ElementsPanelVM.CurrentGraphVM.Graph as RecognitionGraph;
                    TableNodeVM nodeVM = Node as TableNodeVM;
                    TableZoneNode node = nodeVM.Node as TableZoneNode;
                    TableZone tableZone = node.TableZone;
                    // The table definition is resolved through zone definition Guid, then
                    // TableDefGuid, using the graph's own RecognizeActConfig. Opening the dialog
                    // used the segment Guid path instead.
                    TableZoneDef tableZoneDef = graph.RecognizeActConfig.GetTableZoneDef(tableZone.DefGuid);
                    TableDef tableDef = graph.RecognizeActConfig.GetTableDef(tableZoneDef.TableDefGuid);
                    // Hands the dialog's resulting MultiPageTableDefinition to the editor model
                    // together with the node and table definition.
                    graph.EditorModel.UpdateMultiPageTable(nodeVM, tableDef, tableDialogVM.FindTableResult.MultiPageTableDefinition);
                }));
            }
        }

        /// <summary>
        /// Gets the ViewModelLocator from the application resources.
        /// </summary>
        public ViewModelLocator Locator
        {
            // Returns null when the "Locator" resource key is absent or holds something other than
            // a ViewModelLocator.
            get
            {
                ViewModelLocator main = null;

                // first get the view model for the App
                if (Application.Current.Resources.Contains("Locator"))
                {
                    // Great, this should be our view model
                    main = Application.Current.Resources["Locator"] as ViewModelLocator;
                    return main;
                }

                // couldn't find any ViewModel - this shouldn't happen but who knows
                return main;
            }
        }

        /// <summary>
        /// Each assignment goes through the matching property setter below. The graph's
        /// CalculateEffective* methods therefore decide the final pixel values, and Width and
        /// Height simply request the full page size. Recognition then runs on the new area.
        /// </summary>
        private void OnMaximizeZone()
        {
            // HACK: Set Min-values before, Max-values will come from Model
            Left = MinLeft;
            Top = MinTop;
            Width = PageWidth;
            Height = PageHeight;
            RecognizeZone();
        }

        /// <summary>
        /// Node.Node.Graph must be a RecognitionGraph, because the cast result is used without a
        /// null check.
        /// </summary>
        public void RecognizeZone()
        {
            RecognitionGraph graph = Node.Node.Graph as RecognitionGraph;
            graph.RecognizeZone(Node, false);
        }

        /// <summary>
        /// Only the BarcodeType property of a barcode definition affects this view model; both
        /// dependent properties are re-raised so bound controls re-read the index and the enabled
        /// state.
        /// </summary>
        private void Definition_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Definition is BarcodeZoneDef && e.PropertyName == "BarcodeType")
            {
                RaisePropertyChanged(SelectedBarcodeTypeIndexPropertyName);
                RaisePropertyChanged(IsBarcodeTypeSelectablePropertyName);
            }
        }

        /// <summary>
        /// Translates model-level change names into the view-model properties bound to them.
        /// </summary>
        private void CfgElement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Barcodes":
                    // The current type is captured before BarcodeTypes is re-raised. Reassigning
                    // it afterwards goes through the BarcodeType setter, which leaves the
                    // definition unchanged when equal but always re-raises
                    // SelectedBarcodeTypeIndex. The index is then recomputed against the list
                    // bindings read after the notification.
                    string oldType = BarcodeType;
                    RaisePropertyChanged(BarcodeTypesPropertyName);
                    BarcodeType = oldType;
                    break;
                case "Text":
                    // Forwards the change while textUpdated is null or false. The flag flips to
                    // true only when it was false, which makes a non-null gate let exactly one
                    // change through.
                    if (textUpdated==null||textUpdated==false)
                    {
                        RaisePropertyChanged("Text");
                        if (textUpdated != null)
                            textUpdated = true;
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Any BoundingBox property change triggers the full refresh.
        /// </summary>
        private void CfgElement_BoundingBoxChanged(object sender, PropertyChangedEventArgs e)
        {
            RaiseAllPropertiesChanged();
        }

        #region Methods

        /// <summary>
        /// Raises every bindable property after a layout-affecting change. With a panel,
        /// IsSwitchingAnchor is set first, so all Min/Max getters return Double.MinValue and
        /// Double.MaxValue while Width, Height, Left and Top are re-read. Controls bound to those
        /// bounds therefore see the widest range at that moment. The real bounds are restored on
        /// the dispatcher afterwards.
        /// </summary>
        public override void RaiseAllPropertiesChanged()
        {
            base.RaiseAllPropertiesChanged();
            if (ElementsPanelVM != null)
            {
                ElementsPanelVM.IsSwitchingAnchor = true;
                RaiseMinMaxPropertiesChanged();
                RaiseLayoutPropertiesChanged();
                // Queued so the flag is cleared and the true Min/Max bounds are raised only after
                // the current notifications have been processed.
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    ElementsPanelVM.IsSwitchingAnchor = false;
                    RaiseMinMaxPropertiesChanged();
                });
            }
            else
            {
                // Without a panel view model, no anchor switching is done; layout values and
                // bounds are raised directly in that order.
                this.RaiseLayoutPropertiesChanged();
                this.RaiseMinMaxPropertiesChanged();
            }
            // These flags depend on the bounding box or on the element kind shown by the panel, so
            // they are refreshed together with the layout.
            RaisePropertyChanged("IsMaximizeZoneButtonEnabled");
            RaisePropertyChanged("IsLeftEnabled");
            RaisePropertyChanged("IsTopEnabled");
            RaisePropertyChanged("IsWidthEnabled");
            RaisePropertyChanged("IsHeightEnabled");
            RaisePropertyChanged("LeftVisibility");
            RaisePropertyChanged("TopVisibility");
            RaisePropertyChanged("HeightVisibility");
            RaisePropertyChanged("WidthLabelText");
            RaisePropertyChanged("ColumnSettingsVisibility");
            RaisePropertyChanged("ColumnIsNeverEmpty");
            RaisePropertyChanged(RecognizedTextLabelVisibilityPropertyName);
        }

        /// <summary>
        /// Raises the four layout values shown in the panel; it does not touch the Min/Max bounds.
        /// </summary>
        public void RaiseLayoutPropertiesChanged()
        {
            RaisePropertyChanged("Width");
            RaisePropertyChanged("Height");
            RaisePropertyChanged("Left");
            RaisePropertyChanged("Top");
        }

        /// <summary>
        /// Raises all eight bounds; while IsSwitchingAnchor is true, their getters return the
        /// extreme double values.
        /// </summary>
        public void RaiseMinMaxPropertiesChanged()
        {
            RaisePropertyChanged("MinLeft");
            RaisePropertyChanged("MaxLeft");
            RaisePropertyChanged("MinTop");
            RaisePropertyChanged("MaxTop");
            RaisePropertyChanged("MinWidth");
            RaisePropertyChanged("MaxWidth");
            RaisePropertyChanged("MinHeight");
            RaisePropertyChanged("MaxHeight");
        }

        #endregion

        #region IPCElementModel Members

        /// <summary>
        /// Page order of the definition's search direction, with FromBeginning when there is no
        /// definition. The setter also copies the current PageIndex into SearchStrategy.PageNumber
        /// and raises PageIndex. Without a definition, the setter does nothing.
        /// </summary>
        public override PageOrderType CountedState
        {
            get
            {
                if (Definition != null)
                {
                    return Definition.SearchStrategy.Direction.PageOrder;
                }
                return PageOrderType.FromBeginning;
            }
            set
            {
                if (Definition == null)
                {
                    return;
                }
                Definition.SearchStrategy.Direction.PageOrder = value;
                Definition.SearchStrategy.PageNumber = PageIndex;
                RaisePropertyChanged(PageIndexPropertyName);
            }
        }

        public ElementsPanelVM ElementsPanelVM
        {
            get;
            set;
        }

        public ZoneDef Definition
        {
            get;
            set;
        }

        public Zone CfgElement
        {
            get;
            set;
        }

        #endregion

        #region IPCDefModel Members

        /// <summary>
        /// Guid.Empty stands for "no definition".
        /// </summary>
        public Guid DefGuid
        {
            get
            {
                if (Definition == null)
                    return Guid.Empty;
                return Definition.Guid;
            }
        }

        #endregion

        #region Visualization

        /// <summary>
        /// Proxies the element's text; it is empty and read-only in effect when there is no
        /// element. The setter raises Text itself, independently of the textUpdated gate used for
        /// model-side changes.
        /// </summary>
        public virtual string Text
        {
            get
            {
                if (CfgElement == null)
                    return "";
                return CfgElement.Text;
            }
            set
            {
                if (CfgElement == null)
                    return;
                CfgElement.Text = value;
                RaisePropertyChanged("Text");
            }
        }

        /// <summary>
        /// Visible only when the editor model is an IndexingBaseEditorModel and the node is not a
        /// TableNodeVM; otherwise collapsed.
        /// </summary>
        public Visibility RecognizedTextLabelVisibility
        {
            get
            {
                Visibility result = Visibility.Collapsed;
                if (this.ElementsPanelVM.EditorVM.Model is IndexingBaseEditorModel && !(this.Node is TableNodeVM))
                    result = Visibility.Visible;
                return result;
            }
        }

        /// <summary>
        /// Follows RecognizedTextLabelVisibility exactly.
        /// </summary>
        public Visibility AssignmentsLabelVisibility
        {
            get
            {
                return this.RecognizedTextLabelVisibility;
            }
        }

        /// <summary>
        /// Visible only on an IndexingGraph while the panel wraps a zone.
        /// </summary>
        public Visibility AssignedFieldsVisibility
        {
            get
            {
                Visibility result = Visibility.Collapsed;
                if (this.ElementsPanelVM.CurrentGraphVM.Graph is IndexingGraph && this.ElementsPanelVM.ElementWrapsZone)
                    result = Visibility.Visible;
                return result;
            }
        }

        /// <summary>
        /// Visible on an XmlGenerationGraph unless the panel wraps a table zone.
        /// </summary>
        public Visibility TargetedXmlItemsVisibility
        {
            get
            {
                Visibility result = Visibility.Collapsed;
                if (this.ElementsPanelVM.CurrentGraphVM.Graph is XmlGenerationGraph && !this.ElementsPanelVM.ElementWrapsTableZone)
                    result = Visibility.Visible;
                return result;
            }
        }

        /// <summary>
        /// Hidden for column nodes and table segment nodes; visible for every other node.
        /// </summary>
        public Visibility StartAnchorVisibility
        {
            get
            {
                Visibility result = Visibility.Visible;
                if (this.Node is ColumnNodeVM || this.Node.Node is TableSegmentNode)
                {
                    result = Visibility.Collapsed;
                }
                return result;
            }
        }

        /// <summary>
        /// Shown only when the graph node is a TableZoneNode and not a TableSegmentNode.
        /// </summary>
        public Visibility EndAnchorVisibility
        {
            get
            {
                Visibility result = Visibility.Collapsed;
                if (this.Node.Node is TableZoneNode && !(this.Node.Node is TableSegmentNode))
                {
                    result = Visibility.Visible;
                }
                return result;
            }
        }

        /// <summary>
        /// Shown only for table segment nodes.
        /// </summary>
        public Visibility MultiPageTableVisibility
        {
            get
            {
                Visibility result = Visibility.Collapsed;
                if (Node.Node is TableSegmentNode)
                {
                    result = Visibility.Visible;
                }
                return result;
            }
        }


        /// <summary>
        /// Column zones hide Height, Top and Left. Width stays visible, and IsWidthEnabled is also
        /// the only enabled flag that does not exclude ColumnNodeVM.
        /// </summary>
        public Visibility HeightVisibility
        {
            get
            {
                Visibility result = Visibility.Visible;
                if (this.ElementsPanelVM.ElementWrapsColumnZone)
                    result = Visibility.Collapsed;
                return result;
            }
        }

        public Visibility TopVisibility
        {
            get
            {
                Visibility result = Visibility.Visible;
                if (this.ElementsPanelVM.ElementWrapsColumnZone)
                    result = Visibility.Collapsed;
                return result;
            }
        }

        public Visibility LeftVisibility
        {
            get
            {
                Visibility result = Visibility.Visible;
                if (this.ElementsPanelVM.ElementWrapsColumnZone)
                    result = Visibility.Collapsed;
                return result;
            }
        }

        /// <summary>
        /// The opposite of the three visibilities above: column settings appear only for column
        /// zones.
        /// </summary>
        public Visibility ColumnSettingsVisibility
        {
            get
            {
                Visibility result = Visibility.Collapsed;
                if (this.ElementsPanelVM.ElementWrapsColumnZone)
                    result = Visibility.Visible;
                return result;
            }
        }

        /// <summary>
        /// Reads and writes NeverEmpty of the panel's wrapped column definition; it is false and
        /// ignored for anything other than a column zone. After a write on a column node, the
        /// parent table is recognized again through TriggerRecognizeTableZone.
        /// </summary>
        public bool ColumnIsNeverEmpty
        {
            get
            {
                bool result = false;
                if (this.ElementsPanelVM.ElementWrapsColumnZone)
                {
                    result = this.ElementsPanelVM.WrappedColumnDef.NeverEmpty;
                }
                return result;
            }
            set
            {
                if (this.ElementsPanelVM.ElementWrapsColumnZone)
                {
                    this.ElementsPanelVM.WrappedColumnDef.NeverEmpty = value;
                    if (this.Node is ColumnNodeVM)
                    {
                        ColumnNodeVM colNodeVM = this.Node as ColumnNodeVM;
                        TableNodeVM tableNodeVM = colNodeVM.Parent as TableNodeVM;
                        this.ElementsPanelVM.TriggerRecognizeTableZone(tableNodeVM);
                    }
                }
            }
        }

        /// <summary>
        /// Re-evaluated on every read; every pixel conversion in this class uses this unit with the
        /// same factor 150.
        /// </summary>
        public LengthUnit Unit
        {
            get
            {
                return LengthUnitConvertor.GetLocaleUnit();
            }
        }

        public string UnitAbbreviation
        {
            get
            {
                return LengthUnitConvertor.GetAbbreviation(this.Unit);
            }
        }

        /// <summary>
        /// For column zones the category reads as column settings; otherwise it is the layout label
        /// followed by the unit abbreviation in parentheses.
        /// </summary>
        public string LayoutCategoryText
        {
            get
            {
                string result;
                if (this.ElementsPanelVM.ElementWrapsColumnZone)
                {
                    result = App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtColumnSettings");
                }
                else
                {
                    result = App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtLayout") + " (" + this.UnitAbbreviation + ")";
                }
                return result;
            }
        }

        /// <summary>
        /// For column zones the localized width label is formatted with the unit abbreviation;
        /// otherwise it is the plain width label.
        /// </summary>
        public string WidthLabelText
        {
            get
            {
                string result;
                if (this.ElementsPanelVM.ElementWrapsColumnZone)
                {
                    result = App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtColWidth", new object[]
					{
						this.UnitAbbreviation
					});
                }
                else
                {
                    result = App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtWidth");
                }
                return result;
            }
        }

        /// <summary>
        /// Step sizes for the layout inputs: cm uses 0.1 and 1.0, and any other unit uses 0.05 and
        /// 0.5.
        /// </summary>
        public double LayoutSmallChange
        {
            get
            {
                double result;
                if (this.Unit == LengthUnit.cm)
                {
                    result = 0.1;
                }
                else
                {
                    result = 0.05;
                }
                return result;
            }
        }

        public double LayoutLargeChange
        {
            get
            {
                double result;
                if (this.Unit == LengthUnit.cm)
                {
                    result = 1.0;
                }
                else
                {
                    result = 0.5;
                }
                return result;
            }
        }

        /// <summary>
        /// The graph's minimum top in pixels, converted to the unit and rounded to 2 decimals, then
        /// lowered to the current Top if that is smaller. Example: the graph bound converts to 1.20
        /// and Top is 0.95, so MinTop is 0.95. This keeps the displayed value inside its range.
        /// Left, Width and Height bounds do not include the current value this way.
        /// </summary>
        public double MinTop
        {
            get
            {
                Double result;
                if (this.ElementsPanelVM.IsSwitchingAnchor)
                {
                    result = Double.MinValue;
                    return result;
                }
                double typedYPx = Node.Node.Graph.GetMinTopPx(Node.Node);
                double currentYPx = Math.Round(LengthUnitConvertor.ConvertFromPix(this.Unit, typedYPx, 150d), 2);
                result = Math.Min(currentYPx, this.Top);
                return result;
            }
        }

        /// <summary>
        /// Mirror of MinTop: the converted graph maximum, raised to the current Top if that is
        /// larger.
        /// </summary>
        public double MaxTop
        {
            get
            {
                Double result;
                if (this.ElementsPanelVM.IsSwitchingAnchor)
                {
                    result = Double.MaxValue;
                    return result;
                }
                double typedYPx = Node.Node.Graph.GetMaxTopPx(Node.Node);
                double currentYPx = Math.Round(LengthUnitConvertor.ConvertFromPix(this.Unit, typedYPx, 150d), 2);
                result = Math.Max(currentYPx, this.Top);
                return result;
            }
        }

        /// <summary>
        /// Top, Left and Height are editable only when the panel is enabled and the node is not a
        /// column.
        /// </summary>
        public bool IsTopEnabled
        {
            get
            {
                return this.ElementsPanelVM.ElementPropertyPanelEnabled && !(Node is ColumnNodeVM);
            }
        }

        /// <summary>
        /// Bounding-box top converted from pixels and rounded to 2 decimals, or 0 without an
        /// element. The setter converts the typed value to pixels and lets the graph compute the
        /// effective top. It then writes CanvasTop as the anchor point's Height plus that value.
        /// </summary>
        public double Top
        {
            get
            {
                double result;
                if (this.CfgElement == null)
                {
                    result = 0.0;
                }
                else
                {
                    result = Math.Round(LengthUnitConvertor.ConvertFromPix(this.Unit, (double)this.CfgElement.BoundingBox.Top, 150d), 2);
                }
                return result;
            }
            set
            {
                if (this.CfgElement != null)
                {
                    double typedYPx = LengthUnitConvertor.ConvertToPix(this.Unit, value, 150d);
                    double yPx = Node.Node.Graph.CalculateEffectiveTopPx(Node.Node, typedYPx);
                    Area p = this.ElementsPanelVM.CurrentGraphVM.Graph.GetAnchorPoint(this.Node.Node);
                    this.Node.CanvasTop = p.Height + yPx;
                    // Notifications are queued on the dispatcher so they run after this setter
                    // returns. MaxHeight and the maximize button are included because both depend
                    // on the top position.
                    Deployment.Current.Dispatcher.BeginInvoke(delegate()
                    {
                        Node.RaiseLayoutChanged();
                        RaisePropertyChanged("Top");
                        RaisePropertyChanged("MaxHeight");
                        RaisePropertyChanged("IsMaximizeZoneButtonEnabled");
                    });
                    // Moving a table zone changes the area its rows and columns come from, so
                    // table recognition is triggered for it.
                    if (this.ElementsPanelVM.ElementWrapsTableZone)
                    {
                        TableNodeVM tableNodeVM = this.Node as TableNodeVM;
                        this.ElementsPanelVM.TriggerRecognizeTableZone(tableNodeVM);
                    }
                }
            }
        }

        /// <summary>
        /// The graph's minimum left, converted and rounded; unlike MinTop, it is not widened to the
        /// current Left.
        /// </summary>
        public double MinLeft
        {
            get
            {
                if (this.ElementsPanelVM.IsSwitchingAnchor)
                {
                    return Double.MinValue;
                }
                double typedXPx = Node.Node.Graph.GetMinLeftPx(Node.Node);
                double currentXPx = Math.Round(LengthUnitConvertor.ConvertFromPix(this.Unit, typedXPx, 150d), 2);
                return currentXPx;
            }
        }

        public double MaxLeft
        {
            get
            {
                if (this.ElementsPanelVM.IsSwitchingAnchor)
                {
                    return Double.MaxValue;
                }
                double typedXPx = Node.Node.Graph.GetMaxLeftPx(Node.Node);
                double currentXPx = Math.Round(LengthUnitConvertor.ConvertFromPix(this.Unit, typedXPx, 150d), 2);
                return currentXPx;
            }
        }

        public bool IsLeftEnabled
        {
            get
            {
                return this.ElementsPanelVM.ElementPropertyPanelEnabled && !(Node is ColumnNodeVM);
            }
        }

        /// <summary>
        /// Same flow as Top on the horizontal axis. The anchor point's Width is the horizontal
        /// offset added to the effective left, and MaxWidth is re-raised because it depends on the
        /// left position.
        /// </summary>
        public double Left
        {
            get
            {
                double result;
                if (this.CfgElement == null)
                {
                    result = 0.0;
                }
                else
                {
                    result = Math.Round(LengthUnitConvertor.ConvertFromPix(this.Unit, (double)this.CfgElement.BoundingBox.Left, 150d), 2);
                }
                return result;
            }
            set
            {
                if (this.CfgElement != null)
                {
                    double typedXPx = LengthUnitConvertor.ConvertToPix(this.Unit, value, 150d);
                    double xPx = Node.Node.Graph.CalculateEffectiveLeftPx(Node.Node, typedXPx);
                    Area p = this.ElementsPanelVM.CurrentGraphVM.Graph.GetAnchorPoint(this.Node.Node);
                    this.Node.CanvasLeft = p.Width + xPx;
                    Deployment.Current.Dispatcher.BeginInvoke(delegate()
                    {
                        Node.RaiseLayoutChanged();
                        this.RaisePropertyChanged("Left");
                        this.RaisePropertyChanged("MaxWidth");
                        this.RaisePropertyChanged("IsMaximizeZoneButtonEnabled");
                    });
                    if (this.ElementsPanelVM.ElementWrapsTableZone)
                    {
                        TableNodeVM tableNodeVM = this.Node as TableNodeVM;
                        this.ElementsPanelVM.TriggerRecognizeTableZone(tableNodeVM);
                    }
                }
            }
        }

        /// <summary>
        /// The graph's minimum width, converted and rounded; while anchors switch, it returns
        /// Double.MinValue.
        /// </summary>
        public double MinWidth
        {
            get
            {
                if (this.ElementsPanelVM.IsSwitchingAnchor)
                {
                    return Double.MinValue;
                }
                double typedWidthPx = Node.Node.Graph.GetMinWidthPx(Node.Node);
                double currentWidthPx = Math.Round(LengthUnitConvertor.ConvertFromPix(this.Unit, typedWidthPx, 150d), 2);
                return currentWidthPx;
            }
        }

        public double MaxWidth
        {
            get
            {
                if (this.ElementsPanelVM.IsSwitchingAnchor)
                {
                    return Double.MaxValue;
                }
                double typedWidthPx = Node.Node.Graph.GetMaxWidthPx(Node.Node);
                double currentWidthPx = Math.Round(LengthUnitConvertor.ConvertFromPix(this.Unit, typedWidthPx, 150d), 2);
                return currentWidthPx;
            }
        }

        public bool IsWidthEnabled
        {
            get
            {
                return this.ElementsPanelVM.ElementPropertyPanelEnabled;
            }
        }

        /// <summary>
        /// Setting the width resizes the node to the graph's effective pixel width. For a column
        /// node, sibling columns also get a layout change. MaxLeft is re-raised because it depends
        /// on the width. A table zone re-recognizes itself, and a column zone re-recognizes its
        /// parent table.
        /// </summary>
        public double Width
        {
            get
            {
                double result;
                if (this.CfgElement == null)
                {
                    result = 0.0;
                }
                else
                {
                    result = Math.Round(LengthUnitConvertor.ConvertFromPix(this.Unit, (double)this.CfgElement.BoundingBox.Width, 150d), 2);
                }
                return result;
            }
            set
            {
                if (this.CfgElement != null)
                {
                    double typedWidthPx = LengthUnitConvertor.ConvertToPix(this.Unit, value, 150d);
                    double widthPx = Node.Node.Graph.CalculateEffectiveWidthPx(Node.Node, typedWidthPx);
                    Node.Width = widthPx;
                    Deployment.Current.Dispatcher.BeginInvoke(delegate()
                    {
                        Node.RaiseLayoutChanged();
                        if (Node is ColumnNodeVM)
                        {
                            (Node as ColumnNodeVM).RaiseLayoutChangedForAllSiblings();
                        }
                        RaisePropertyChanged("Width");
                        RaisePropertyChanged("MaxLeft");
                        RaisePropertyChanged("IsMaximizeZoneButtonEnabled");
                    });
                    if (this.ElementsPanelVM.ElementWrapsTableZone)
                    {
                        TableNodeVM tableNodeVM = this.Node as TableNodeVM;
                        this.ElementsPanelVM.TriggerRecognizeTableZone(tableNodeVM);
                    }
                    else if (this.ElementsPanelVM.ElementWrapsColumnZone)
                    {
                        ColumnNodeVM colNodeVM = this.Node as ColumnNodeVM;
                        this.ElementsPanelVM.TriggerRecognizeTableZone(colNodeVM.Parent as TableNodeVM);
                    }
                }
            }
        }

        /// <summary>
        /// The graph's minimum height, converted and rounded; while anchors switch, it returns
        /// Double.MinValue.
        /// </summary>
        public double MinHeight
        {
            get
            {
                if (this.ElementsPanelVM.IsSwitchingAnchor)
                {
                    return Double.MinValue;
                }
                double typedHeightPx = Node.Node.Graph.GetMinHeightPx(Node.Node);
                double currentHeightPx = Math.Round(LengthUnitConvertor.ConvertFromPix(this.Unit, typedHeightPx, 150d), 2);
                return currentHeightPx;
            }
        }

        public double MaxHeight
        {
            get
            {
                if (this.ElementsPanelVM.IsSwitchingAnchor)
                {
                    return Double.MaxValue;
                }
                double typedHeightPx = Node.Node.Graph.GetMaxHeightPx(Node.Node);
                double currentHeightPx = Math.Round(LengthUnitConvertor.ConvertFromPix(this.Unit, typedHeightPx, 150d), 2);
                return currentHeightPx;
            }
        }

        public bool IsHeightEnabled
        {
            get
            {
                return this.ElementsPanelVM.ElementPropertyPanelEnabled && !(Node is ColumnNodeVM);
            }
        }

        /// <summary>
        /// Same flow as Width on the vertical axis, without the sibling handling; MaxTop is
        /// re-raised because it depends on the height.
        /// </summary>
        public double Height
        {
            get
            {
                double result;
                if (this.CfgElement == null)
                {
                    result = 0.0;
                }
                else
                {
                    result = Math.Round(LengthUnitConvertor.ConvertFromPix(this.Unit, (double)this.CfgElement.BoundingBox.Height, 150d), 2);
                }
                return result;
            }
            set
            {
                if (this.CfgElement != null)
                {
                    double typedHeightPx = LengthUnitConvertor.ConvertToPix(this.Unit, value, 150d);
                    double heightPx = Node.Node.Graph.CalculateEffectiveHeightPx(Node.Node, typedHeightPx);
                    Node.Height = heightPx;
                    Deployment.Current.Dispatcher.BeginInvoke(delegate()
                    {
                        Node.RaiseLayoutChanged();
                        this.RaisePropertyChanged("Height");
                        this.RaisePropertyChanged("MaxTop");
                        this.RaisePropertyChanged("IsMaximizeZoneButtonEnabled");
                    });
                    if (this.ElementsPanelVM.ElementWrapsTableZone)
                    {
                        TableNodeVM tableNodeVM = this.Node as TableNodeVM;
                        this.ElementsPanelVM.TriggerRecognizeTableZone(tableNodeVM);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new empty MeasuredRectangle when there is no element, so callers never receive
        /// null from this getter.
        /// </summary>
        public MeasuredRectangle BoundingBox
        {
            get
            {
                if (this.CfgElement == null)
                {
                    return new MeasuredRectangle();
                }
                return this.CfgElement.BoundingBox;
            }
        }

        /// <summary>
        /// Writes the definition name and keeps the matching name in the recognition config in
        /// step: table zones update their TableDef, and column zones update their ColumnDef. Either
        /// update is skipped when the lookup returns null. Node.GraphVM.Graph must be a
        /// RecognitionGraph for those two zone types.
        /// </summary>
        public string Name
        {
            get
            {
                if (this.Definition == null)
                {
                    return "";
                }
                return this.Definition.Name;
            }
            set
            {
                if (this.Definition == null)
                {
                    return;
                }
                this.Definition.Name = value;
                if (this.Definition is TableZoneDef)
                {
                    TableZoneDef tableZoneDef = this.Definition as TableZoneDef;
                    RecognitionGraph recGraph = Node.GraphVM.Graph as RecognitionGraph;
                    TableDef tableDef = recGraph.RecognizeActConfig.GetTableDef(tableZoneDef.TableDefGuid);
                    if (tableDef != null)
                    {
                        recGraph.RecognizeActConfig.SetTableName(tableDef, value);
                    }
                }
                else if (this.Definition is ColumnZoneDef)
                {
                    ColumnZoneDef columnZoneDef = this.Definition as ColumnZoneDef;
                    RecognitionGraph recGraph = Node.GraphVM.Graph as RecognitionGraph;
                    ColumnDef colDef = recGraph.RecognizeActConfig.GetColumnDef(columnZoneDef.ColumnDefGuid);
                    if (colDef != null)
                    {
                        recGraph.RecognizeActConfig.SetColumnName(colDef, value);
                    }
                }
                this.OnNameChanged();
                this.RaisePropertyChanged("Name");
            }
        }


        #endregion

        public NodeVM Node { get; private set; }

        /// <summary>
        /// Empty hook called after every successful Name change and before the Name notification;
        /// subclasses can override it.
        /// </summary>
        internal virtual void OnNameChanged()
        {
        }

        /// <summary>
        /// The maximize button is shown only for barcode zones.
        /// </summary>
        public Visibility MaximizeZoneButtonVisibility
        {
            get { return this.CfgElement is BarcodeZone ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// The button is disabled once the zone already covers the maximum area.
        /// </summary>
        public bool IsMaximizeZoneButtonEnabled
        {
            get { return !this.HasMaximumSize();}
        }

        /// <summary>
        /// Returns true when the zone has the same size and position as the ZoneModel which would be
        /// required by MaximizeZone command.
        /// This enables or disables the MaximizeZone button.
        /// </summary>
        private bool HasMaximumSize()
        {
            // Page sizes are rounded to 2 decimals because Width and Height getters return rounded
            // values, while PageWidth and PageHeight do not. Example: a page width of 21.0023
            // becomes 21.00, which equals a rounded Width of 21.00. Top is compared with MinTop,
            // which is never above Top.
            double maxWidth = Math.Round(this.PageWidth, 2);
            double maxHeight = Math.Round(this.PageHeight, 2);
            bool maximumSize;
            maximumSize = (this.Top == MinTop) &&
                (this.Left == MinLeft) &&
                (this.Width == maxWidth) &&
                (this.Height == maxHeight);
            return maximumSize;
        }

        /// <summary>
        /// Full graph width converted to the unit without rounding; OnMaximizeZone assigns it as
        /// the requested width.
        /// </summary>
        public double PageWidth
        {
            get
            {
                double typedWidthPx = Node.Node.Graph.WidthPx;
                return LengthUnitConvertor.ConvertFromPix(this.Unit, typedWidthPx, 150d);
            }
        }

        public double PageHeight
        {
            get
            {
                double typedHeightPx = Node.Node.Graph.HeightPx;
                return LengthUnitConvertor.ConvertFromPix(this.Unit, typedHeightPx, 150d);
            }
        }

        #region BarcodeType Properties

        public const string BarcodeTypesPropertyName = "BarcodeTypes";
        public const string SelectedBarcodeTypeIndexPropertyName = "SelectedBarcodeTypeIndex";
        public const string IsBarcodeTypeSelectablePropertyName = "IsBarcodeTypeSelectable";

        /// <summary>
        /// barcodeType is overwritten on every BarcodeType read. barcodeTypes stays null until
        /// BarcodeTypes is read for a barcode zone, and SelectedBarcodeTypeIndex and
        /// IsBarcodeTypeSelectable rely on it.
        /// </summary>
        string barcodeType = null;
        ObservableCollection<string> barcodeTypes = null;

        /// <summary>
        /// The definition's barcode type, or empty for non-barcode definitions; empty stands for
        /// the "any type" entry. The setter writes only when the value differs but always raises
        /// SelectedBarcodeTypeIndex for barcode definitions.
        /// </summary>
        public string BarcodeType
        {
            get
            {
                barcodeType = string.Empty;
                if (Definition != null && Definition is BarcodeZoneDef)
                {
                    BarcodeZoneDef barcodeZoneDef = Definition as BarcodeZoneDef;
                    barcodeType = barcodeZoneDef.BarcodeType;
                }
                return barcodeType;
            }
            set
            {
                if (Definition != null && Definition is BarcodeZoneDef)
                {
                    BarcodeZoneDef barcodeZoneDef = Definition as BarcodeZoneDef;
                    if (barcodeZoneDef.BarcodeType != value)
                    {
                        barcodeZoneDef.BarcodeType = value;
                        barcodeType = value;
                    }
                    RaisePropertyChanged(SelectedBarcodeTypeIndexPropertyName);
                }
            }
        }

        /// <summary>
        /// Localized label placed at index 0 of BarcodeTypes; it is never stored as a type.
        /// </summary>
        string AnyBarcodeTypeString
        {
            get { return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtAnyBarcodeType"); }
        }

        /// <summary>
        /// Builds the sorted, distinct list of types of the element's barcodes and prepends the
        /// "any" label. Example: barcodes of types "B", "A", "B" give [any, "A", "B"]. The result
        /// is cached in barcodeTypes. For non-barcode elements the previous cache, possibly null,
        /// is returned unchanged.
        /// </summary>
        public ObservableCollection<string> BarcodeTypes
        {
            get
            {
                List<string> types = new List<string>();
                if (CfgElement != null && CfgElement is BarcodeZone)
                {
                    foreach (Barcode barcode in (CfgElement as BarcodeZone).Barcodes)
                    {
                        if (!types.Contains(barcode.Type))
                        {
                            types.Add(barcode.Type);
                        }
                    }
                    types.Sort();
                    types.Insert(0, AnyBarcodeTypeString);
                    barcodeTypes = new ObservableCollection<string>(types);
                }
                return barcodeTypes;
            }
        }

        /// <summary>
        /// 0 means "any" (empty type). Otherwise the list is searched from index 1 for the current
        /// type, giving -1 when it is absent or the definition is not a barcode definition.
        /// Example: with [any, "A", "B"] and type "B", the result is 2. BarcodeTypes must have been
        /// read first, since barcodeTypes is dereferenced.
        /// </summary>
        public int SelectedBarcodeTypeIndex
        {
            get
            {
                int selectedIndex = -1;
                if (Definition != null && Definition is BarcodeZoneDef)
                {
                    if (string.IsNullOrEmpty(BarcodeType))
                    {
                        selectedIndex = 0;
                    }
                    else
                    {
                        for (int p = 1; p < barcodeTypes.Count; p++)
                        {
                            if (barcodeTypes[p] == BarcodeType)
                            {
                                selectedIndex = p;
                                break;
                            }
                        }
                    }
                }
                return selectedIndex;
            }
            // Index 0, negative or out-of-range values all map to the empty "any" type. On a real
            // change, the element's text is replaced by the first barcode value of the chosen
            // type.
            set
            {
                string type;
                if (value > 0 && value < barcodeTypes.Count)
                {
                    type = barcodeTypes[value];
                }
                else
                {
                    type = string.Empty;
                }
                if (BarcodeType != type)
                {
                    BarcodeType = type;
                    if (CfgElement != null && CfgElement is BarcodeZone)
                    {
                        BarcodeZone barcodeZone = CfgElement as BarcodeZone;
                        barcodeZone.Text = GetBarcodeText(barcodeZone.Barcodes, type);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first barcode value whose barcode type matches the specified type.
        /// If type is empty then the value of the very first barcode will be returned.
        /// </summary>
        string GetBarcodeText(ObservableCollection<Barcode> barcodes, string barcodeType)
        {
            // Returns empty when there are no barcodes or none matches the type. Example: barcodes
            // ("A", "1"), ("B", "2") with type "B" give "2"; an empty type gives "1".
            string barcodeText = string.Empty;
            if (barcodes.Count > 0)
            {
                if (string.IsNullOrEmpty(barcodeType))
                {
                    return barcodes[0].Value;
                }
                foreach (Barcode barcode in barcodes)
                {
                    if (barcode.Type == barcodeType)
                    {
                        barcodeText = barcode.Value;
                        break;
                    }
                }
            }
            return barcodeText;
        }

        /// <summary>
        /// True only when the cached list holds at least one real type besides the "any" entry;
        /// false before BarcodeTypes has been read.
        /// </summary>
        public bool IsBarcodeTypeSelectable
        {
            get
            {
                bool isBarcodeTypeSelectable = false;
                if (barcodeTypes!=null)
                {
                    isBarcodeTypeSelectable = barcodeTypes.Count > 1;
                }
                return isBarcodeTypeSelectable;
            }
        }

        #endregion // BarcodeType Properties
    }
}
