/*
 * Provides shared view-model logic for graph-editing pages. It listens to messenger traffic for
 * graph changes, node creation, link dragging and fixed-value buttons, and turns these into tab
 * selection, element selection and command state for the page. While a link drag runs, the
 * userDragsLink flag disables graph refresh and both sample-document commands; the drag-ended and
 * drag-cancelled messages enable them again. A fixed-value click opens a dialog whose close
 * callback builds a Connection from the entered text, date, list, number or system variable, or
 * deletes the entry and shows an error when the input is rejected. Derived pages supply ModelVM
 * and EditorModel and may override the selection and dialog-result hooks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalviVik.Jobs.Config;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Printer.Configurator.Model;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Printer.Configurator.Infrastructure;
using System.ComponentModel;
using System.Windows;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Printer.Configurator.Popups;
using System.Windows.Threading;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Printer.Configurator.ViewModel
{
    /// <summary>
    /// Most members delegate to EditorModel or ModelVM, so derived pages must return usable
    /// instances before commands are evaluated or messages arrive.
    /// </summary>
    public abstract class IndexingBaseVM : PageVM
    {
        // Constants
        public const string EPanelVMPropertyName = "EPanelVM";
        // Members
        private bool userDragsLink = false;
        /// <summary>
        /// Backing value for SelectedTabIndex; 0 stands for the fields tab and any other value for
        /// the elements tab.
        /// </summary>
        private int selectedTabIndex;
        /// <summary>
        /// Backing field for EPanelVM, which the deferred action in the SelectedTabIndex setter
        /// reads.
        /// </summary>
        private ElementsPanelVM ePanelVM;

        // CTor
        public IndexingBaseVM(MainViewModel main) 
            :base(main)
        {
        }

        #region Overrides

        /// <summary>
        /// Handles the view model's registration to application messages.
        /// </summary>
        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();

            // The two fixed-value handlers are registered under tokens, so only messages sent with
            // the matching token reach them.
            Messenger.Default.Register<Tuple<IConnectionsVM, ValueTargetVM>>(this, MessageToken.EditFixedValue, OnFixedValueEditClicked);
            Messenger.Default.Register<IConnectionsVM>(this, MessageToken.AddFixedValue, OnFixedValueAddClicked);
            Messenger.Default.Register<PropertyChangedMessage<GraphVM>>(this, OnCurrentGraphChanged);
            Messenger.Default.Register<GraphViewLoadedEventArgs>(this, OnGraphViewLoaded);
            Messenger.Default.Register<NodeCreatedEventArgs>(this, OnNodeCreated);
            Messenger.Default.Register<ActivityEnabledEventArgs>(this, OnActivityEnabled);
            Messenger.Default.Register<LinkViewStartedEventArgs>(this, OnLinkViewStarted);
            Messenger.Default.Register<LinkViewEndedEventArgs>(this, OnLinkViewEnded);
            Messenger.Default.Register<LinkViewCancelledEventArgs>(this, OnLinkViewCancelled);
        }

        public override void Cleanup()
        {
            // Each handler registered in RegisterForMessages is removed before the base cleanup,
            // so a discarded page stops reacting to graph, link-drag and dialog messages.
            Messenger.Default.Unregister<Tuple<IConnectionsVM, ValueTargetVM>>(this, OnFixedValueEditClicked);
            Messenger.Default.Unregister<IConnectionsVM>(this, OnFixedValueAddClicked);
            Messenger.Default.Unregister<PropertyChangedMessage<GraphVM>>(this, OnCurrentGraphChanged);
            Messenger.Default.Unregister<GraphViewLoadedEventArgs>(this, OnGraphViewLoaded);
            Messenger.Default.Unregister<NodeCreatedEventArgs>(this, OnNodeCreated);
            Messenger.Default.Unregister<ActivityEnabledEventArgs>(this, OnActivityEnabled);
            Messenger.Default.Unregister<LinkViewStartedEventArgs>(this, OnLinkViewStarted);
            Messenger.Default.Unregister<LinkViewEndedEventArgs>(this, OnLinkViewEnded);
            Messenger.Default.Unregister<LinkViewCancelledEventArgs>(this, OnLinkViewCancelled);
            base.Cleanup();
        }

        internal override void RaiseCanExecuteChangedForAllCommands()
        {
            // Re-evaluates the enabled state of the three commands created in InitializeCommands,
            // so it relies on InitializeCommands having run first.
            SetSampleDocumentCmd.RaiseCanExecuteChanged();
            RefreshGraphCmd.RaiseCanExecuteChanged();
            SetSampleDocFromWebBasketCmd.RaiseCanExecuteChanged();
        }

        #endregion

        #region Properties

        /// <summary>
        /// View model of the graphical model edited on this page.
        /// </summary>
        public abstract RalviVik.Silverlight.GraphicalEditing4.ModelVM ModelVM { get; }

        /// <summary>
        /// Editor model that handles the page's graph operations.
        /// </summary>
        public abstract RalviVik.Printer.Configurator.Model.EditorModel EditorModel { get; }
        
        /// <summary>
        /// Currently selected tab index.
        /// Required for controlling selection from menu ribbon.
        /// </summary>
        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set
            {
                selectedTabIndex = value;
                // The message carries this page's ModelVM, so receivers can tell which editor
                // switched tabs.
                Messenger.Default.Send<TabSelectedEventArgs>(new TabSelectedEventArgs { Sender = this, EditorModelVM = this.ModelVM, SelectedTabType = value == 0 ? TabsheetTabType.Fields : TabsheetTabType.Elements });
                RaisePropertyChanged("SelectedTabIndex");
                //EPanelVM cannot be created here since the laout isn't yet done. So activate it in the dispatcher and then scroll it into view. 
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    // The lambda reads EPanelVM when the dispatcher runs it, so the panel
                    // refreshed is the one assigned by then, not the one present when the index
                    // was set.
                    EPanelVM.RaiseElementPropertyChanged();
                    // Scrolling is requested only when the panel has an element to show.
                    if (EPanelVM.Element != null)
                        Messenger.Default.Send<ScrollElementIntoViewEventArgs>(new ScrollElementIntoViewEventArgs(EPanelVM, EPanelVM.Element));
                });
            }
        }

        public ElementsPanelVM EPanelVM
        {
            get
            {
                return ePanelVM;
            }

            set
            {
                // Assigning the same reference again is ignored, so no change notification is
                // raised for it.
                if (ePanelVM == value)
                {
                    return;
                }

                ePanelVM = value;
                RaisePropertyChanged(EPanelVMPropertyName);
            }
        }

        /// <summary>
        /// Sets the sample document on current activity element
        /// </summary>
        public RelayCommand SetSampleDocumentCmd { get; private set; }

        /// <summary>
        /// Refreshes graph by recognizing elements that have been changed since the 
        /// last recognition pass.
        /// </summary>
        public RelayCommand RefreshGraphCmd { get; private set; }

        /// <summary>
        /// Sets a sample document from the web basket.
        /// </summary>
        public RelayCommand SetSampleDocFromWebBasketCmd { get; private set; }
        #endregion

        #region Methods

        // Initialization of properties from MainPage
        internal override void InitializeCommands()
        {
            base.InitializeCommands();

            // Both sample-document commands share one CanExecute predicate; they differ only in
            // the flag passed to EditorModel.SetSampleDocument.
            SetSampleDocumentCmd = new RelayCommand(SetSampleDocument, CanSetSampleDocument);
            SetSampleDocFromWebBasketCmd = new RelayCommand(SetSampleDocFromWebBasket, CanSetSampleDocument);
            RefreshGraphCmd = new RelayCommand(RefreshGraph, CanRefreshGraph);
        }

        public bool CanRefreshGraph()
        {
            // Refresh is allowed only when the editor model permits it and no link is being
            // dragged; userDragsLink is set by OnLinkViewStarted and cleared by OnLinkViewEnded or
            // OnLinkViewCancelled.
            bool ret = EditorModel.CanRefreshGraph() && !userDragsLink;
            return ret;
        }
        /// <summary>
        /// Refreshes the page by recognizing all elements that have been changed since 
        /// the last recognition pass.
        /// </summary>
        public void RefreshGraph()
        {
            // The graph recognized is the one ModelVM currently shows.
            EditorModel.RefreshGraph(this.ModelVM.CurrentGraph);
        }

        /// <summary>
        /// Bindable form of CanSetSampleDocument; it has no backing field, so the link-drag
        /// handlers raise its change notification by name.
        /// </summary>
        public bool CanSetDocument
        {
            get
            {
                return CanSetSampleDocument();
            }
        }

        public bool CanSetSampleDocument()
        {
            // Same drag rule as CanRefreshGraph, so both sample-document commands are disabled
            // during a link drag.
            return (EditorModel.CanSetSampleDocument() && !userDragsLink);
        }

        public void SetSampleDocument()
        {
            // false selects the ordinary sample-document path; SetSampleDocFromWebBasket passes
            // true for the web basket.
            EditorModel.SetSampleDocument(false);
        }

        public void SetSampleDocFromWebBasket()
        {
            EditorModel.SetSampleDocument(true);
        }

        /// <summary>
        /// Triggered when the '+' button is clicked in either field ref or selection.
        /// </summary>
        /// <param name="e">Field reference or Selection link contanier on the clicked '+'</param>
        private void OnFixedValueAddClicked(IConnectionsVM e)
        {
            // The message reaches every registered page, so this check lets only the matching page
            // answer: a FieldVM opens the dialog on an IndexingVM page and an ItemVM on an
            // XmlGenerationVM page, and any other pairing is ignored.
            if ((e is FieldVM && this is IndexingVM) || (e is ItemVM && this is XmlGenerationVM))
            {
                // No existing value is passed because the button adds a new entry; the result
                // comes back through OnFixedDialogClosed.
                FixedValueDialogVM dia = new FixedValueDialogVM(e, OnFixedDialogClosed, null, true);
                dia.SelectedEntryTypeIndex = 1; // Fixed value tab active
                // The title is localized with the target element's name filled in.
                dia.DialogTitle = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_txtEntryForField", e.TargetElementName);
                Locator.DialogService.ShowFixedDialog(dia);
            }
        }

        /// <summary>
        /// Triggered when the '...' button is clicked in a field.
        /// </summary>
        /// <param name="tuple">Container of the field reference or selection, and the value of the link that is being edited</param>
        private void OnFixedValueEditClicked(Tuple<IConnectionsVM, ValueTargetVM> tuple)
        {
            // Same page filter as OnFixedValueAddClicked, so each edit request opens a dialog only
            // on the matching page.
            if ((tuple.Item1 is FieldVM && this is IndexingVM) || (tuple.Item1 is ItemVM && this is XmlGenerationVM))
            {
                // Edit of an existing field with existing fixed value.
                FixedValueDialogVM dia = new FixedValueDialogVM(tuple.Item1, OnFixedDialogClosed, tuple.Item2, false);
                // The dialog receives the edited value from Item2, and
                // HandleFixedValueDialogResult later reads that value to reuse its connection
                // Guid.
                dia.DialogTitle = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_txtEntryForField", tuple.Item1.TargetElementName);
                Locator.DialogService.ShowFixedDialog(dia);
            }
        }

        public void OnGraphViewLoaded(GraphViewLoadedEventArgs e)
        {
            // Once the graph view exists, the refresh command and the editor's function tool and
            // metadata buttons are re-evaluated against it.
            RefreshGraphCmd.RaiseCanExecuteChanged();
            EditorModel.UpdateFunctionToolButtons();
            EditorModel.UpdateMetadataButton();
        }

        /// <summary>
        /// Fired when the graph within the model changes.
        /// </summary>
        protected virtual void OnCurrentGraphChanged(PropertyChangedMessage<GraphVM> e)
        {
            // Messages whose sender is not a ModelVM, or whose Model is null, are ignored.
            var sender = e.Sender as ModelVM;
            if (sender == null)
                return;

            if (sender.Model == null)
                return;

            // The PropertyChanged handler moves from the old graph to the new one, so selection
            // changes in a replaced graph stop reaching currentGraph_PropertyChanged.
            if (e.OldValue != null)
                e.OldValue.PropertyChanged -= currentGraph_PropertyChanged;

            if (e.NewValue != null)
                e.NewValue.PropertyChanged += currentGraph_PropertyChanged;

            // The selection hook runs at once for the new graph, since its existing selection
            // raises no PropertyChanged of its own.
            if (e.NewValue != null)
                SetSelectedElement(e.NewValue.SelectedElement);
        }

        private void OnNodeCreated(NodeCreatedEventArgs args)
        {
            // Only a SmartAnchorNode created on the graph this page shows switches to the elements
            // tab.
            if ((args.NodeVM.Node as SmartAnchorNode) != null &&
                args.GraphVM == this.ModelVM.CurrentGraph)
            {
                // The tab switch is queued on the dispatcher, so it runs after the current message
                // handling has returned.
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        SelectedTabIndex = 1; // Select elements tab
                    });
            }
        }
        
        public void OnLinkViewStarted(LinkViewStartedEventArgs args)
        {
            // While the flag is true, CanRefreshGraph and CanSetSampleDocument return false; the
            // three commands and CanSetDocument are re-raised so bound controls update at once.
            userDragsLink = true;
            RefreshGraphCmd.RaiseCanExecuteChanged();
            SetSampleDocumentCmd.RaiseCanExecuteChanged();
            SetSampleDocFromWebBasketCmd.RaiseCanExecuteChanged();
            RaisePropertyChanged("CanSetDocument");
        }
      
        public void OnLinkViewEnded(LinkViewEndedEventArgs args)
        {
            // Ending a drag clears the flag and raises the same notifications, enabling the
            // commands again if the editor model allows them.
            userDragsLink = false;
            RefreshGraphCmd.RaiseCanExecuteChanged();
            SetSampleDocumentCmd.RaiseCanExecuteChanged();
            SetSampleDocFromWebBasketCmd.RaiseCanExecuteChanged();
            RaisePropertyChanged("CanSetDocument");
        }

        public void OnLinkViewCancelled(LinkViewCancelledEventArgs args)
        {
            // A cancelled drag resets the flag in the same way as a finished one.
            userDragsLink = false;
            RefreshGraphCmd.RaiseCanExecuteChanged();
            SetSampleDocumentCmd.RaiseCanExecuteChanged();
            SetSampleDocFromWebBasketCmd.RaiseCanExecuteChanged();
            RaisePropertyChanged("CanSetDocument");
        }

        /// <summary>
        /// Called after an activity has been enabled
        /// from the activity side bar.
        /// </summary>
        /// <param name="args"></param>
        public void OnActivityEnabled(ActivityEnabledEventArgs args)
        {
        }

        /// <summary>
        /// Empty hook, called with the selected element when the shown graph changes or its
        /// selection changes; derived pages override it to react.
        /// </summary>
        protected virtual void SetSelectedElement(ElementVM e)
        {
        }

        void currentGraph_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler is attached to each graph passed through OnCurrentGraphChanged, so the
            // sender's type is checked before use.
            if (sender is RalviVik.Silverlight.GraphicalEditing4.GraphVM)
            {
                if (this.ModelVM != null && this.ModelVM.CurrentGraph != null)
                {
                    var vm = sender as RalviVik.Silverlight.GraphicalEditing4.GraphVM;
                    // && binds tighter than ||, so the test passes when the sender and the shown
                    // graph are both IndexingGraph or both XmlGenerationGraph.
                    if (vm.Graph is IndexingGraph && this.ModelVM.CurrentGraph.Graph is IndexingGraph ||
                        vm.Graph is XmlGenerationGraph && this.ModelVM.CurrentGraph.Graph is XmlGenerationGraph)
                    {
                        // Only SelectedElement is handled, and the element passed on is the shown
                        // graph's selection rather than the sender's.
                        switch (e.PropertyName)
                        {
                            case ("SelectedElement"):
                                SetSelectedElement(this.ModelVM.CurrentGraph.SelectedElement);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used for XMLGenerationVM and IndexingVM since the result differs.
        /// CustomVM overwrites this method.
        /// </summary>
        /// <param name="vm">ViewModel for the popup that opens when a fixed value is added or edited</param>
        protected void OnFixedDialogClosed(FixedValueDialogVM vm)
        {
            #region Save fixed value
            // Validation, error display and entry removal for rejected input all happen inside
            // HandleFixedValueDialogResult.
            HandleFixedValueDialogResult(vm);
            #endregion
        }

        /// <summary>
        /// Creates connection instance for indexing or custom mode given fixed value is added/edited.
        /// </summary>
        /// <param name="vm">ViewModel for the popup that opens when a fixed value is added or edited</param>
        protected virtual Connection HandleFixedValueDialogResult(FixedValueDialogVM vm)
        {
            // A dialog closed without applying changes yields null and leaves the entry untouched.
            if (!vm.ApplyChanges)
                return null;

            // Only the decimal path fills this; its text is appended to the error message when the
            // value is rejected.
            string numberOutOfRangeMessage = string.Empty;

            #region Create new connection
            ConnectionSource source = null;
            Constant content = null;
            SystemVariable fieldValueSystemVariable = null;

            // The target field type decides which source and constant are built in both branches.
            DWFieldType fieldType = vm.Field.TargetType;
            if (vm.IsDynamic)
            {
                // A dynamic entry uses a system variable source named after the chosen variable;
                // the type-specific variable below gets the key matching that name, and a name
                // with no match keeps the factory's default key.
                source = DWSystemVariableFactory.Create();
                ((DWSystemVariable)source).Name = vm.SystemVar;

                switch (fieldType)
                {
                    case DWFieldType.Text:
                        {
                            fieldValueSystemVariable = TextSystemVariableFactory.Create();
                            if (vm.SystemVar == DWSystemVariableName.UserLongName) // user's long name
                            {
                                ((TextSystemVariable)fieldValueSystemVariable).Key = TextSystemVariableKey.UserLongName;
                            }

                            if (vm.SystemVar == DWSystemVariableName.DocumentCount) //DocumentCount
                            {
                                ((TextSystemVariable)fieldValueSystemVariable).Key = TextSystemVariableKey.DocumentCount;
                            }

                            if (vm.SystemVar == DWSystemVariableName.AttachmentsCount)//Attachments Count variable
                            {
                                ((TextSystemVariable)fieldValueSystemVariable).Key = TextSystemVariableKey.AttachmentsCount;
                            }

                            if (vm.SystemVar == DWSystemVariableName.Username) // username
                            {
                                ((TextSystemVariable)fieldValueSystemVariable).Key = TextSystemVariableKey.Username;
                            }

                            if (vm.SystemVar == DWSystemVariableName.AttachmentName)//Document Name variable
                            {
                                ((TextSystemVariable)fieldValueSystemVariable).Key = TextSystemVariableKey.AttachmentName;
                            }

                            if (vm.SystemVar == DWSystemVariableName.SenderName) // sender's name
                            {
                                ((TextSystemVariable)fieldValueSystemVariable).Key = TextSystemVariableKey.Sendername;
                            }

                            if (vm.SystemVar == DWSystemVariableName.ApplicationName)//Application name
                            {
                                ((TextSystemVariable)fieldValueSystemVariable).Key = TextSystemVariableKey.ApplicationName;
                            }
                            if (vm.SystemVar == DWSystemVariableName.ApplicationVersion)//Application version
                            {
                                ((TextSystemVariable)fieldValueSystemVariable).Key = TextSystemVariableKey.ApplicationVersion;
                            }
                            break;
                        }
                    // Date fields map only the current date, current time, current date-time and
                    // card-date names to keys.
                    case DWFieldType.Date:
                        {
                            fieldValueSystemVariable = DateSystemVariableFactory.Create();

                            if (vm.SystemVar == DWSystemVariableName.CurrentDate) // date field
                            {
                                ((DateSystemVariable)fieldValueSystemVariable).Key = DateSystemVariableKey.Date;
                            }

                            if (vm.SystemVar == DWSystemVariableName.CurrentTime) // time field
                            {
                                ((DateSystemVariable)fieldValueSystemVariable).Key = DateSystemVariableKey.Time;
                            }

                            if (vm.SystemVar == DWSystemVariableName.CurrentDateTime) // date time field
                            {
                                ((DateSystemVariable)fieldValueSystemVariable).Key = DateSystemVariableKey.DateTime;
                            }

                            if (vm.SystemVar == DWSystemVariableName.CardDate)//Card Date System Variable
                            {
                                ((DateSystemVariable)fieldValueSystemVariable).Key = DateSystemVariableKey.CardDate;
                            }

                            break;
                        }
                }
            }
            else // Not dynamic
            {
                // A true value means the input was rejected. Rejection removes the entry and
                // shows an error.
                bool invalidValue = false;
                // For a field type without a case here, invalidValue stays false and source stays
                // null, so the returned connection has a null Source.
                switch (fieldType)
                {
                    case DWFieldType.Date:
                        {
                            // A missing date rejects the entry; otherwise the date becomes both
                            // the source value and a DateConstant.
                            if (vm.DateValue != null)
                            {
                                source = DateValueFactory.Create();
                                ((DateValue)source).Value = vm.DateValue.Value;

                                // the order is important here.
                                content = DateConstantFactory.Create();
                                ((DateConstant)content).Value = (DateTime)vm.DateValue.Value;
                            }
                            else
                            {
                            invalidValue = true;
                        }
                        break;
                        }
                    case DWFieldType.List:
                        {
                            // A value that is not a string, or is empty, is rejected.
                            if (vm.Value is string)
                            {
                                string val = vm.Value as string;

                                if (!string.IsNullOrEmpty(val))
                                {
                                    content = TextListConstantFactory.Create();
                                    TextListConstant cs = content as TextListConstant;
                                    // Items are split on carriage returns and empty pieces are
                                    // dropped, so the text A, CR, CR, B yields the two items A and
                                    // B, while the source keeps the whole text.
                                    string[] entries = val.Split(new char[] { '\r' });
            
                                    foreach (string item in entries)
                                    {
                                        if (!string.IsNullOrEmpty(item))
                                            cs.Value.Add(item);
                                    }

                                    //erzeuge den text auch
                                    source = StringValueFactory.Create();
                                    ((StringValue)source).Value = val;
                                }
                                else
                                {
                                    invalidValue = true;
                                }
                            }
                            else
                            {
                            invalidValue = true;
                            }

                            break;
                            }
                    case DWFieldType.Text:
                    case DWFieldType.Memo:
                        {
                            if (vm.Value is string)
                            {
                                string val = vm.Value as string;
                                // Text and memo share one path: non-empty text becomes both a
                                // TextConstant and a string source.
                                if (!string.IsNullOrEmpty(val))
                                {
                                    content = TextConstantFactory.Create();
                                    ((TextConstant)content).Value = val;

                                    source = StringValueFactory.Create();
                                    ((StringValue)source).Value = val;
                                }
                                else
                                {
                                    invalidValue = true;
                                }
                            }
                            else
                            {
                            invalidValue = true;
                            }

                            break;
                        }
                    case DWFieldType.Decimal :
                        {
                            double doubleVal;
                            // Null or empty input is rejected before any parsing.
                            if (vm.Value != null && !string.IsNullOrEmpty(vm.Value.ToString()))
                            {
                                // A negative digit count skips rounding and the range check and
                                // accepts whatever double.TryParse accepts; otherwise
                                // ParseRalviVikNumber rounds and range-checks the number.
                                if (vm.Field.DigitsAfterDecimalPoint < 0)
                                {
                                    if (!double.TryParse(vm.Value.ToString(), out doubleVal))
                                        doubleVal = double.NaN;
                                }
                                else
                                {
                                    string numberStr = vm.Value.ToString();
                                    doubleVal = ParseRalviVikNumber(numberStr, vm.Field.DigitsAfterDecimalPoint, out numberOutOfRangeMessage);
                                }
                                // NaN is what ParseRalviVikNumber returns for text that is not a
                                // number or a value out of range.
                                if (!double.IsNaN(doubleVal)) // CHeck the validity
                                {
                                    // The source stores the number as float, while the constant
                                    // keeps the full double.
                                    source = NumericValueFactory.Create();
                                    ((NumericValue)source).Value = (float)doubleVal;

                                    // the order is important here.
                                    content = NumericConstantFactory.Create();
                                    ((NumericConstant)content).Value = doubleVal;
                                }
                                else
                                {
                                    invalidValue = true;
                                }
                            }
                            else
                            {
                                invalidValue = true;
                            }
                            break;
                        }
                }
                // for any invalid values remove added entry from list of entries. 
                if (invalidValue)
                {
                    // Remove added entry from list of entries. 
                    if (vm.ValueVM != null && vm.Field != null)
                    {
                        // Rejection deletes the entry the dialog refers to from its field, but
                        // only when both are known.
                        vm.Field.DeleteEntry(vm.ValueVM);
                    }
                    // Any out-of-range text is appended to the error dialog's secondary message.
                    ShowErrorForWrongValue(numberOutOfRangeMessage);
                    return null;
                }
            }

            // When editing, the new connection takes the Guid of the existing value's connection
            // so it identifies the same link; for a new entry the factory's Guid is kept.
            Connection c = ConnectionFactory.Create();
            if (vm.ValueVM != null)
            {
                c.Guid = vm.ValueVM.Connection.Guid;
            }
            c.Source = source;
            #endregion
            return c;
        }

        private double ParseRalviVikNumber(string numberStr, int digitsAfterDecimal, out string numberOutOfRangeMessage)
        {
            double doubleVal = double.NaN;
            numberOutOfRangeMessage = string.Empty;
            double val;
            // Text that fails to parse returns NaN with an empty message, which the caller treats
            // as invalid.
            bool isNumber = double.TryParse(numberStr, out val); // Value is a number

            if (isNumber)
            {
                // Example: 12.5 with 1 digit scales to 125, fits, and is returned rounded to one
                // place; 25000000 with 2 digits scales to 2500000000, does not fit, and being
                // positive gets the too-large message.
                if (FitsDoubleIntoInt32(val, digitsAfterDecimal))
                {
                    doubleVal = Math.Round(val, digitsAfterDecimal);
                }
                else if (val > 0)
                {
                    numberOutOfRangeMessage = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_errNumberTooLarge");
                }
                else
                {
                    numberOutOfRangeMessage = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_errNumberTooSmall");
                }
            }
            return doubleVal;
        }

        private bool FitsDoubleIntoInt32(double value, int digitsAfterDecimal)
        {
            bool fits = true;
            try
            {
                int temp;
                // The value is scaled by ten to the digit count and rounded, so the check runs on
                // the integer form: 3.14159 with 2 digits gives 314.
                double tmp = value * (Math.Pow(10, digitsAfterDecimal));
                tmp = Math.Round(tmp, 0);
                string str = tmp.ToString();
                // Any failure to parse the rounded text as Int32, such as overflow, lands in the
                // catch and counts as not fitting.
                temp = Int32.Parse(str);

                // Parsed values beyond plus or minus 2147483000 are rejected as well.
                if (temp > 2147483000 || temp < -2147483000)
                    fits = false;
            }
            catch (Exception)
            {
                fits = false;
            }
            return fits;
        }

        private void ShowErrorForWrongValue(string numberOutOfRangeMessage)
        {
            // Title, main text, secondary text and button caption are each looked up in the
            // localization table.
            string msg1 = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Error");
            string msg2 = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_errEnteredValueNotValid");
            string msg3 = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_errEnteredValueNotValidSec");
            string msg4 = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

            if (!String.IsNullOrEmpty(numberOutOfRangeMessage))
            {
                msg3 += " " + numberOutOfRangeMessage;
            }
        
            Locator.DialogService.ShowError(msg1, msg2, msg3, msg4 , null);
        }

        public void OnSampleDocumentSet()
        {
            // Raising the change makes bindings re-read NoSampleDocGridVisibility after a sample
            // document has been stored.
            this.RaisePropertyChanged("NoSampleDocGridVisibility");
        }

        public Visibility NoSampleDocGridVisibility
        {
            get
            {
                // The grid stays visible unless the recognize activity configuration holds a
                // sample document with at least one byte of data; any missing link in that chain
                // keeps it visible.
                Visibility res = Visibility.Visible;
                if (Main.CurrentConfiguration != null &&
                    Main.CurrentConfiguration.Model.BusinessProcess != null)
                {
                    ProcessDefAccessor accessor = new ProcessDefAccessor(Main.CurrentConfiguration.Model.BusinessProcess);
                    if (accessor.RecognizeActConfig != null &&
                        accessor.RecognizeActConfig.Body.SampleDocument != null &&
                        accessor.RecognizeActConfig.Body.SampleDocument.Data != null &&
                        accessor.RecognizeActConfig.Body.SampleDocument.Data.Length > 0)
                    {
                        res = Visibility.Collapsed;
                    }
                }
                return res;
            }
        }

        #region Localization

        public string SetSampleDocumentTooltip
        {
            // Each tooltip text is looked up again on every read.
            get { return App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipSetSampleDoc"); }
        }

        public string SetSampleDocumentTooltipSecText
        {
            get { return App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipSetSampleDoc_sec"); }
        }

        public string RecognizeAllElementsTooltip
        {
            get { return App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipRecognizeAll"); }
        }

        public string RecognizeAllElementsTooltipSecText
        {
            get { return App.Instance.Localization.GetLocalizedString("DWPC_GraphEditor_tooltipRecognizeAll_sec"); }
        }

        #endregion

        #region Icons

        public byte[] OpenFromFileIcon
        {
            // Each read loads the image bytes from resources again.
            get { return LoadImageFromResources("Images/open_file_16.png"); }
        }
        public byte[] OpenFromBasketIcon
        {
            get { return LoadImageFromResources("Images/basket_blue_full16.png"); }
        }
        #endregion
        
        #endregion

    }
}
