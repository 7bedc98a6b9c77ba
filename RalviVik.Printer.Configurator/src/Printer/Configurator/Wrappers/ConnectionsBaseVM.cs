/*
 * Keeps a list of value-target view models in step with a model collection of Connection objects
 * for one target field, and handles adding, editing, deleting, drag-and-drop reordering and
 * selecting those entries. Changes to the model collection trigger WrapConnections unless a
 * reorder is running, in which case MovingConnections holds the rebuild back until the move is
 * done. Entries with a source are edited in a date, number or text dialog chosen by the target
 * type, and each dialog's OK callback writes the format back to that source. Fixed or dynamic
 * entries, additions and deletions go out through the messenger. Selection is held as an index
 * into Connections and is broadcast on every change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.Printer.Configurator.ViewModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using RalviVik.Silverlight.Common;
using RalviVik.WAFServices.DataContracts.Common;
using System.Windows.Controls;
using RalviVik.Printer.Configurator.Controls.Dialog;
using GalaSoft.MvvmLight.Messaging;
using VM = RalviVik.Printer.Configurator.ViewModel.VM;
using RalviVik.Silverlight.GraphicalEditing4;
namespace RalviVik.Printer.Configurator.Wrappers
{

    /// <summary>
    /// Derived classes supply WrapConnections and ReorderConnections; this base only calls them, at
    /// the points where the model collection or its order changes.
    /// </summary>
    public abstract class ConnectionsBaseVM : VM, IConnectionsVM
    {
        #region MVM

        /// <summary>
        /// Field type of the target; it picks the edit dialog, decides whether the append button
        /// shows and controls how entries are concatenated.
        /// </summary>
        DWFieldType targetType;

        /// <summary>
        /// Model list of Connection objects; it may be null, in which case no change handler is
        /// attached. DeleteEntry expects it to hold the same Guids at the same positions as
        /// Connections.
        /// </summary>
        ObservableCollection<Connection> wrappedConnections;
        string targetElementName;

        /// <summary>
        /// Held only for read access through DigitsAfterDecimalPoint and MaxLength; ItemVM passes
        /// -1 for both.
        /// </summary>
        int digitsAfterDecimalPoint;
        int maxLength;
        RecognizeActConfig recognizeActConfig;
        /// <summary>
        /// View-model counterparts of the connections; nothing in this class adds to it, but
        /// selection indices, DeleteEntry and the summary tooltip all index into it.
        /// </summary>
        BulkObservableCollection<ValueTargetVM> connections = new BulkObservableCollection<ValueTargetVM>();

        public const string AppendButtonVisibilityPropertyName = "AppendButtonVisibility";
        public const string IsExpandedPropertyName = "IsExpanded";
        public const string SummaryIconTooltipPropertyName = "SummaryIconTooltip";
        public const string SummaryIconVisibilityPropertyName = "SummaryIconVisibility";
        public const string ConnectionsPropertyName = "Connections";
        public const string SelectedTargetIndexPropertyName = "SelectedTargetIndex";

        public ConnectionsBaseVM(ObservableCollection<Connection> connections, DWFieldType targetType, string targetName, int digitsAfterDecimal, int maxLength, RecognizeActConfig recActCfg)
        {
            this.wrappedConnections = connections;
            this.targetType = targetType;
            this.targetElementName = targetName;
            this.digitsAfterDecimalPoint = digitsAfterDecimal;
            this.maxLength = maxLength;
            recognizeActConfig = recActCfg;
            // Here connections is the constructor parameter, the model list, not the field of the
            // same name, so the handler watches changes to the model connections.
            if (connections != null)
            {
                connections.CollectionChanged += Connections_CollectionChanged;
            }
        }

        /// <summary>
        /// Backing field for IsExpanded.
        /// </summary>
        bool isExpanded;

        #region VM functions

        /// <summary>
        /// Empty in this class; it is called after every add, edit and move, and through the change
        /// handler after model list changes, so overrides run at each of those points.
        /// </summary>
        public virtual void WrapConnections()
        {

        }

        /// <summary>
        /// Empty here; OnMoveItems calls it with MovingConnections set, so model list changes an
        /// override makes do not trigger WrapConnections until the whole move is done.
        /// </summary>
        public virtual void ReorderConnections(List<MoveItem> moveItems)
        {

        }

        #endregion

        #region Properties

        public RecognizeActConfig RecognizeActConfig
        {
            get
            {
                return recognizeActConfig;
            }
        }

        #endregion

        #endregion

        #region ViewModelBase Overrides

        /// <summary>
        /// Pairs with Cleanup, which unregisters the same handler so the view model stops reacting
        /// to move messages.
        /// </summary>
        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();
            Messenger.Default.Register<Infrastructure.MoveItemsEventArgs>(this, OnMoveItems);
        }

        #endregion

        #region VM Overrides

        public override void Cleanup()
        {
            Messenger.Default.Unregister<Infrastructure.MoveItemsEventArgs>(this, OnMoveItems);
            base.Cleanup();
        }

        /// <summary>
        /// True only while ReorderConnections runs inside OnMoveItems;
        /// Connections_CollectionChanged checks it to skip rewrapping in the middle of a move.
        /// </summary>
        protected bool MovingConnections;

        private void OnMoveItems(Infrastructure.MoveItemsEventArgs args)
        {
            // The move message reaches every registered instance, so each one compares the
            // collection reference and ignores moves made in other lists.
            if (args.ItemCollection == this.Connections)
            {
                int newSelectedItemIndex = -1;
                // The selected index is mapped before reordering, because afterwards the old
                // position no longer identifies the selected entry.
                if (SelectedTargetIndex >= 0)
                {
                    newSelectedItemIndex = GetNewItemIndex(args.MoveItems, SelectedTargetIndex);
                }

                MovingConnections = true;
                ReorderConnections(args.MoveItems);
                MovingConnections = false;
                // One rewrap after the whole reorder replaces the per-change rewraps that
                // MovingConnections suppressed.
                WrapConnections();

                if (newSelectedItemIndex >= 0)
                {
                    // Queued on the dispatcher so the index is applied after this handler returns;
                    // setting it then broadcasts TargetSelectedEventArgs for the moved entry.
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        SelectedTargetIndex = newSelectedItemIndex;
                    });
                }
            }
        }

        /// <summary>
        /// Returns the NewItemIndex of the move whose OldItemIndex matches. For example, with moves
        /// 2→0 and 0→1, an old index of 2 gives 0. An index that was not moved gives -1, and
        /// OnMoveItems then leaves the selection index as it was.
        /// </summary>
        private int GetNewItemIndex(List<Jobs.Config.Extensions.MoveItem> moveItems, int oldItemIndex)
        {
            int newItemIndex = -1;

            for (int i = 0; i < moveItems.Count; i++)
            {
                if (moveItems[i].OldItemIndex == oldItemIndex)
                {
                    newItemIndex = moveItems[i].NewItemIndex;
                    break;
                }
            }

            return newItemIndex;
        }

        /// <summary>
        /// Locates the entry by Guid rather than by reference, then removes the model connection at
        /// the same index; an entry whose Guid is not in Connections is ignored.
        /// </summary>
        public virtual void DeleteEntry(ValueTargetVM vm)
        {
            int valueTargetIndex = -1;

            for (int i = 0; i < Connections.Count; i++)
            {
                if (Connections[i].Connection.Guid == vm.Connection.Guid)
                {
                    valueTargetIndex = i;
                    break;
                }
            }

            if (valueTargetIndex != -1)
            {
                Connection connection = Connections[valueTargetIndex].Connection;
                // Zur Sicherheit muss noch verifiziert werden, ob der entsprechende Connection Block sich auch an der selben Stelle im WrappedConnections Collection befindet.
                if (WrappedConnections[valueTargetIndex].Guid != connection.Guid)
                {
                    // Thrown when the two lists are no longer index-aligned, before anything has
                    // been removed.
                    throw new Exception("Error in ConnectionsBaseVM.DeleteEntry() method implementation.");
                }
                // Removing from the model list fires Connections_CollectionChanged, which rewraps
                // the view models because no move is in progress.
                WrappedConnections.RemoveAt(valueTargetIndex);
                // Raise notify event on WrappedConnections collection.
                RaisePropertyChanged(ConnectionsPropertyName);
                // The removed connection is announced only after both lists have been updated.
                Messenger.Default.Send(new LinkDeletedExternallyEventArgs(connection));
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Created in InitializeCommands, not in the constructor.
        /// </summary>
        public RelayCommand ButtonAddClick { get; set; }

        internal override void InitializeCommands()
        {
            base.InitializeCommands();

            this.ButtonAddClick = new RelayCommand(this.OnAddButtonClicked);
        }
        /// <summary>
        /// Adding is left to the recipient of the AddFixedValue message, which receives this view
        /// model as the IConnectionsVM to add to.
        /// </summary>
        private void OnAddButtonClicked() 
        {
            Messenger.Default.Send<IConnectionsVM>(this, MessageToken.AddFixedValue);
        }

        #endregion

        #region OpenFormatEditingDialog

        
        /// <summary>
        /// Entries whose Source is set are edited in a format dialog; the rest are treated as fixed
        /// or dynamic values and sent out as an EditFixedValue message.
        /// </summary>
        public void EditEntry(ValueTargetVM valueTargetVM)
        {
            if (valueTargetVM.Source != null)
            {
                EditEntryFormat(valueTargetVM);
            }
            else
            {
                EditFixedOrDynamicEntry(valueTargetVM);
            }
        }

        private void EditEntryFormat(ValueTargetVM vm)
        {
            SubstringEditorVM substringEditorVM = null;

            // Only zone sources get a substring editor; for any other source substringEditorVM
            // stays null when it is passed on to the dialogs.
            if (vm.Connection.Source is ZoneSource)
            {
                ZoneSource zoneSource = vm.Connection.Source as ZoneSource;

                // source default text, that will substrings cut from.
                string text = vm.Text;
                // Only the first line of a multi-line text is offered for substring cutting, so
                // "abc\ndef" becomes "abc".
                string[] textLines = text.Split('\n');
                if (textLines.Length > 1)
                {
                    text = textLines[0];
                }

                substringEditorVM = new SubstringEditorVM(zoneSource, text);
            }

            // The dialog is chosen by the target field type; for types other than date, number,
            // string, memo and keywords no dialog opens.
            switch (vm.TargetType)
            {
                case DWFieldType.DWFT_DATE:
                    // Each dialog gets a callback that runs when it closes; changes reach the
                    // source only there, and only on OK.
                    DateFormatDialogVM dateFormatVM = new DateFormatDialogVM(vm, substringEditorVM, OnEditDateFormatDialogClosed);
                    DateFormatDialog dateFormatChildWindow = new DateFormatDialog(dateFormatVM);
                    dateFormatChildWindow.Title = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_txtEntryForField", TargetElementName);
                    dateFormatChildWindow.Show();
                    break;
                case DWFieldType.DWFT_NUMBER:
                    NumberFormatDialogVM numberFormatVM = new NumberFormatDialogVM(vm, substringEditorVM, OnEditNumberFormatDialogClosed);
                    NumberFormatDialog numberFormatChildWindow = new NumberFormatDialog(numberFormatVM);
                    numberFormatChildWindow.Title = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_txtEntryForField", TargetElementName);
                    numberFormatChildWindow.Show();
                    break;
                case DWFieldType.DWFT_STRING:
                case DWFieldType.DWFT_MEMO:
                case DWFieldType.DWFT_KEYWORDS:
                    // String-like targets also allow string mappings, which OnTextDialogClosed
                    // copies back to the source.
                    substringEditorVM.EnableStringMapping();
                    TextDialogVM textVM = new TextDialogVM(vm, substringEditorVM, OnTextDialogClosed);
                    TextDialog textChildWindow = new TextDialog(textVM);
                    textChildWindow.Title = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_txtEntryForField", TargetElementName);
                    textChildWindow.Show();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Event that is being triggered when the EditDialog was closed and the configuration has changed by the dialog.
        /// </summary>
        /// <param name="result">Wheather or not the settings were accpeted or not.</param>
        /// <param name="vm">The dialog view model holding the edited date format settings.</param>
        private void OnEditDateFormatDialogClosed(MessageBoxResult result, FormatDialogVM vm)
        {
            DateFormatDialogVM dateFormatVM = vm as DateFormatDialogVM;

            // All three checks are needed: the callback is typed to FormatDialogVM, and a
            // cancelled dialog or a missing source must leave the model untouched.
            if ((result == MessageBoxResult.OK) && (dateFormatVM != null) && (dateFormatVM.TargetVM.Source != null))
            {
                dateFormatVM.TargetVM.Source.DateTimeFormat = dateFormatVM.CreateFormatDescription() as DateFormatString;
                dateFormatVM.TargetVM.Source.SubstringDefinition = dateFormatVM.SubstringEditorVM.SelectedSubstringDef;
                // Parsed text is refreshed first and the summary tooltip afterwards, because
                // ConcatenatedFieldEntry is built from the parsed texts.
                dateFormatVM.TargetVM.RaiseParsedTextChanged();
                RaisePropertyChanged(SummaryIconTooltipPropertyName);
            }
        }

        /// <summary>
        /// Event that is being triggered when the EditDialog was closed and the configuration has changed by the dialog.
        /// </summary>
        /// <param name="result">Wheather or not the settings were accpeted or not.</param>
        /// <param name="vm">The dialog view model holding the edited number format settings.</param>
        private void OnEditNumberFormatDialogClosed(MessageBoxResult result, FormatDialogVM vm)
        {
            NumberFormatDialogVM numberFormatVM = vm as NumberFormatDialogVM;

            if ((result == MessageBoxResult.OK) && (numberFormatVM != null) && (numberFormatVM.TargetVM.Source != null))
            {
                // Same pattern as the date callback, but it writes the number format description
                // instead of a date format.
                numberFormatVM.TargetVM.Source.NumberFormatDescription = numberFormatVM.CreateFormatDescription() as SimpleNumberFormatDescription;
                numberFormatVM.TargetVM.Source.SubstringDefinition = numberFormatVM.SubstringEditorVM.SelectedSubstringDef;
                numberFormatVM.TargetVM.RaiseParsedTextChanged();
                RaisePropertyChanged(SummaryIconTooltipPropertyName);
            }
        }

        private void EditFixedOrDynamicEntry(ValueTargetVM vm)
        {
            // The tuple gives the recipient both the owning view model and the entry to edit.
            var parameters = new Tuple<IConnectionsVM, ValueTargetVM>(this, vm);
            Messenger.Default.Send(parameters, MessageToken.EditFixedValue);
        }
                
        /// <summary>
        /// Event that is being triggered when the EditDialog was closed and the configuration has changed by the dialog.
        /// </summary>
        /// <param name="result">Wheather or not the settings were accpeted or not.</param>
        /// <param name="vm">The dialog view model holding the edited substring and string mapping settings.</param>
        private void OnTextDialogClosed(MessageBoxResult result, FormatDialogVM vm)
        {
            TextDialogVM textVM = vm as TextDialogVM;

            if ((result == MessageBoxResult.OK) && (textVM != null) && (textVM.TargetVM.Source != null))
            {
                // Only the substring definition and the string mappings change here; any date or
                // number format on the source is left as it is.
                textVM.TargetVM.Source.SubstringDefinition = textVM.SubstringEditorVM.SelectedSubstringDef;
                textVM.TargetVM.Source.StringMappings = textVM.SubstringEditorVM.StringMappingEditorVM.StringMappings;
                textVM.TargetVM.RaiseParsedTextChanged();
                RaisePropertyChanged(SummaryIconTooltipPropertyName);
            }
        }
        #endregion

        #region Properties

        public string AddEntryTooltip
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_AddEntryTooltip");
            }
        }

        public virtual Visibility AppendButtonVisibility
        {
            get
            {
                var result = Visibility.Visible;
                // Date and number targets hold a single entry: a date field with 0 entries shows
                // the button and one with 1 entry hides it, while other types always show it.
                if (this.Connections.Count > 0)
                {
                    if (TargetType == DWFieldType.DWFT_DATE || TargetType == DWFieldType.DWFT_NUMBER)
                    {
                        result = Visibility.Collapsed;
                    }
                }
                return result;
            }
        }

        public virtual bool IsExpanded
        {
            get
            {
                return isExpanded;
            }
            set
            {
                // The property change is raised only when the value really changes.
                if (isExpanded == value)
                {
                    return;
                }

                isExpanded = value;

                RaisePropertyChanged(IsExpandedPropertyName);
            }
        }

        public void RaiseSummaryIconTooltipChanged()
        {
            RaisePropertyChanged(SummaryIconTooltipPropertyName);
        }

        public string SummaryIconTooltip
        {
            get
            {
                // Built from two localized hints followed by ConcatenatedFieldEntry; it is
                // recomputed on each read, so callers raise its change after edits, as the dialog
                // callbacks and RaiseSummaryIconTooltipChanged do.
                string tooltip = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_DragEntriesHint");
                tooltip += "\n";
                tooltip += App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_EntriesSummary");
                tooltip += "\n\n";
                tooltip += ConcatenatedFieldEntry;
                return tooltip;
            }
        }

        public Visibility SummaryIconVisibility
        {
            get
            {
                // Shown only when there is more than one entry, that is when the field value is a
                // combination of several entries.
                if (Connections.Count > 1)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        public string ConcatenatedFieldEntry
        {
            get
            {
                // Entries are joined in list order, and each source kind contributes its text in a
                // different form.
                string parsedMetadata = string.Empty;
                for (int i = 0; i < Connections.Count; i++)
                {
                    ValueTargetVM val = Connections[i];
                    ConnectionSource source = val.Connection.Source;
                    if (source is ZoneSource)
                    {
                        // Zone sources contribute only for the five target types checked here; for
                        // any other type they add nothing.
                        if (TargetType == DWFieldType.DWFT_NUMBER || 
                            TargetType == DWFieldType.DWFT_DATE ||
                            TargetType == DWFieldType.DWFT_STRING ||
                            TargetType == DWFieldType.DWFT_MEMO)
                        {
                            parsedMetadata += val.ParsedText;
                        }
                        else if (TargetType == DWFieldType.DWFT_KEYWORDS)
                        {
                            // For keywords, we must omit the 'special' chars {} indicating start/end of one single keyword.
                            parsedMetadata += Helpers.CommonHelper.TrimKeywords(val.ParsedText); 
                        }
                    }
                    else if (source is DWSystemVariable)
                    {
                        // System variables are shown in angle brackets, so parsed text Name gives
                        // <Name>.
                        parsedMetadata = parsedMetadata + "<" + val.ParsedText + ">";
                    }
                    else if (source is FixedValue)
                    {
                        // Numeric and date values use the formatted ParsedText while string values
                        // use their raw Value; any other fixed value adds nothing.
                        if (source is NumericValue || source is DateValue)
                        {
                            parsedMetadata += val.ParsedText;
                        }
                        else if (source is StringValue)
                        {
                            string singleValue = (source as StringValue).Value;
                            if (TargetType == DWFieldType.DWFT_KEYWORDS)
                            {
                                parsedMetadata += Helpers.CommonHelper.TrimKeywords(singleValue);
                            }
                            else
                            {
                                parsedMetadata += singleValue;
                            }
                        }
                    }

                    // Keyword entries are separated by line breaks with none after the last, so
                    // entries a, b and c give "a\nb\nc".
                    if ((TargetType == DWFieldType.DWFT_KEYWORDS) && (i < Connections.Count - 1))
                    {
                        parsedMetadata += "\n";
                    }

                }
                return parsedMetadata;
            }
        }

        public BulkObservableCollection<ValueTargetVM> Connections
        {
            get { return connections; }
        }

        public void AddConnection(Connection con)
        {
            // Adding to the model list also reaches WrapConnections through the change handler
            // when no move is running; the direct call rewraps regardless.
            WrappedConnections.Add(con);
            WrapConnections();
        }

        /// <summary>
        /// Copies Output, Source and ValueTarget onto the connection with the same Guid, so the
        /// instance in the model list stays the same and no collection change fires;
        /// WrapConnections is therefore called directly, even when no Guid matched.
        /// </summary>
        public void EditConnection(Connection con)
        {
            foreach (Connection connection in WrappedConnections)
            {
                if (connection.Guid == con.Guid)
                {
                    connection.Output = con.Output;
                    connection.Source = con.Source;
                    connection.ValueTarget = con.ValueTarget;
                    break;
                }
            }
            WrapConnections();
        }

        /// <summary>
        /// -1 means no entry is selected.
        /// </summary>
        int selectedTargetIndex = -1;

        public int SelectedTargetIndex
        {
            get
            {
                return selectedTargetIndex;
            }
            set
            {
                // Each real change raises the property and broadcasts TargetSelectedEventArgs
                // carrying the entry now selected, or null for -1.
                if (selectedTargetIndex != value)
                {
                    selectedTargetIndex = value;
                    RaisePropertyChanged(SelectedTargetIndexPropertyName);
                    Messenger.Default.Send(new Infrastructure.TargetSelectedEventArgs(this, this.SelectedTarget));
                }
            }
        }

        public ValueTargetVM SelectedTarget
        {
            get
            {
                ValueTargetVM valueTargetVM = null;
                if (SelectedTargetIndex >= 0)
                {
                    valueTargetVM = Connections[SelectedTargetIndex];
                }
                return valueTargetVM;
            }
            set
            {
                // A value that is not found in Connections yields -1 and is ignored, so this
                // setter cannot clear the selection; use SelectedTargetIndex = -1 or
                // ClearDifferentSelection for that.
                int newSelectedTargetIndex = GetTargetIndex(value);
                if (newSelectedTargetIndex >= 0)
                {
                    SelectedTargetIndex = newSelectedTargetIndex;
                    RaisePropertyChanged(SelectedTargetIndexPropertyName);
                }
            }
        }

        /// <summary>
        /// Compares each entry with == and returns the first matching index, or -1 if none matches.
        /// </summary>
        public int GetTargetIndex(ValueTargetVM valueTargetVM)
        {
            int index = -1;

            for (int i = 0; i < this.Connections.Count; i++)
            {
                if (this.Connections[i] == valueTargetVM)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        public void SelectConnection(ValueTargetVM valueTargetVM)
        {
            int con = GetTargetIndex(valueTargetVM);

            if (con >= 0)
            {
                SelectedTargetIndex = con;
            }
        }


        /// <summary>
        /// Clears the selection only when a different entry is selected; passing the selected
        /// entry, or calling with nothing selected, changes nothing.
        /// </summary>
        public void ClearDifferentSelection(ValueTargetVM selectedTarget)
        {
            if (SelectedTarget != null && SelectedTarget != selectedTarget)
            {
                SelectedTargetIndex = -1;
            }
        }

        public DWFieldType TargetType
        {
            get
            {
                return targetType;
            }
        }

        public ObservableCollection<Connection> WrappedConnections
        {
            get
            {
                return wrappedConnections;
            }
        }

        public string TargetElementName
        {
            get
            {
                return targetElementName;
            }
        }

        public int DigitsAfterDecimalPoint
        {
            get
            {
                return digitsAfterDecimalPoint;
            }
        }

        public int MaxLength
        {
            get
            {
                return maxLength;
            }
        }
        #endregion

        /// <summary>
        /// Subscribed to the model list in the constructor; it rebuilds the view models on every
        /// change to that list except during a move.
        /// </summary>
        void Connections_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (!MovingConnections)
            {
                this.WrapConnections();
            }
        }

        /// <summary>
        /// Compares each entry's Connection with == and returns null when none matches.
        /// </summary>
        public ValueTargetVM GetValueTargetVM(Connection connection)
        {
            ValueTargetVM vm = null;

            foreach (ValueTargetVM valueTargetVM in Connections)
            {
                if (valueTargetVM.Connection == connection)
                {
                    vm = valueTargetVM;
                    break;
                }
            }

            return vm;

        }
    }
}
