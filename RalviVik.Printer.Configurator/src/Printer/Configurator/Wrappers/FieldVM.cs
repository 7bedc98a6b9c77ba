/*
 * Wraps one recognition field and its file cabinet field as a view model for a row of the field
 * table. It derives icons, tooltips, hints and visibilities from the field type, its writability,
 * any predefined entry and the number of connections. The constructor passes the model's first
 * value-target list to the base, stores the model, then builds ValueTargetVM wrappers in
 * WrapConnections. Each rebuild or deletion re-raises the properties that depend on the connection
 * count. Focus messages come in through the Messenger, and selection and index-removal messages go
 * out through it.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using System.Windows.Media;
using System.Windows;
using RalviVik.Jobs.Config;
using System.Linq;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.Printer.Configurator.Infrastructure;

namespace RalviVik.Printer.Configurator.Wrappers 
{
    /// <summary>
    /// Field VM (left side tabel)
    /// </summary>
    public class FieldVM : ConnectionsBaseVM, IConnectionsVM 
    {
        public const string FontIconPropertyName = "FontIcon";
        
        /// <summary>
        /// Tooltip for cell "Field"
        /// </summary>
        public const string FontIconTooltipPropertyName = "FontIconTooltip";
        public const string IconForegroundPropertyName = "IconForeground";
        public const string FontIconVisibilityPropertyName = "FontIconVisibility";
        public const string NumericIconVisibilityPropertyName = "NumericIconVisibility";
        public const string IconTooltipPropertyName = "IconTooltip";

        public const string PredefinedEntryVisibilityPropertyName = "PredefinedEntryVisibility";
        public const string PredefinedEntryLabelPropertyName = "PredefinedEntryLabel";
        public const string PredefinedEntryPropertyName = "PredefinedEntry";
        
        public const string OverwriteHintPropertyName = "OverwriteHint";
        public const string OverwriteHintVisibilityPropertyName = "OverwriteHintVisibility";

        public const string DialogPropertyName = "Dialog";
        public const string SelfPropertyName = "Self";
        public const string FileCabinetFieldName = "FileCabinetField";
        public const string ModelPropertyName = "Model";

        private Field _fileCabinetField;
        private DialogField _dialog;
        private bool _isSelected;
        private RecognitionField _model;

        /// <summary>
        /// The model must be non-null and a DWDialogField, otherwise the casts in the base call
        /// throw before the body runs; only ValueTargets[0] is handed to the base.
        /// </summary>
        public FieldVM(Field fileCabinetField, RecognitionField model, RecognizeActConfig recActCfg)
            : base(model.ValueTargets[0], ((DWDialogField)model).DWFieldType, ((DWDialogField)model).DlgLabel,
                    model.DigitsAfterDecimalPoint, model.MaxLength, recActCfg)
        {
            _fileCabinetField = fileCabinetField;
            // Model has to be set before WrapConnections, which reads Model.ValueTargets[0].
            Model = model;
            WrapConnections();
        }

        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();

            // Paired with the Unregister in Cleanup, so a discarded field stops reacting to focus
            // messages.
            Messenger.Default.Register<FieldEditorFocusedEventArgs>(this, OnFieldEditorFocused);
        }
        public override void Cleanup()
        {
            Messenger.Default.Unregister<FieldEditorFocusedEventArgs>(this, OnFieldEditorFocused);

            base.Cleanup();
        }

        /// <summary>
        /// A target editor gets focused, select its entry in this field.
        /// </summary>
        /// <param name="args"></param>
        void OnFieldEditorFocused(FieldEditorFocusedEventArgs args)
        {
            // Every FieldVM receives this message; a negative index means the focused target
            // belongs to another field, so only the owning field changes its selection.
            var index = GetTargetIndex(args.ValueTargetVM);
            if (index >= 0)
            {
                SelectedTargetIndex = index;
            }
        }

        /// <summary>
        /// Is this a field which not has to be filled
        /// </summary>
        public bool FieldMayBeEmpty
        {
            get
            {
                // Defaults to true when either the file cabinet field or the model is missing.
                var result = true;
                if (FileCabinetField != null && Model != null)
                {
                    // Example: a required, writable, unlocked field with no dynamic entry and an
                    // empty FixedEntry must be filled, so the result is false; any fixed or
                    // dynamic entry, or a lock, makes it true.
                    var fieldMustBeFilled = FileCabinetField.NotEmpty
                                            && FileCabinetField.Writable
                                            && Model.DynamicEntry == DWSystemVariableName.None
                                            && string.IsNullOrEmpty(Model.FixedEntry)
                                            && !Model.Locked;
                    result = !fieldMustBeFilled;
                }
                return result;
            }
        }

        /// <summary>
        /// Get flag if field is writable
        /// </summary>
        public bool IsFieldWritable
        {
            get
            {
                var result = true;
                if (FileCabinetField != null && Model != null)
                {
                    // A locked model makes the field read-only even when the cabinet field is
                    // writable; with either side null the field counts as writable.
                    result = FileCabinetField.Writable && !Model.Locked;
                }
                return result;
            }
        }

        public bool? IsFieldExpandableRef
        {
            get { return true; }
        }

        public string FontIcon
        {
            get
            {
                char icon;
                // Maps each field type to one fixed code point and returns it as a one-character
                // string; types not listed fall back to the default code point.
                switch (FileCabinetField.DWType)
                {
                    case DWFieldType.Text:
                        icon = Convert.ToChar(61489);
                        break;
                    case DWFieldType.Memo:
                        icon = Convert.ToChar(61686);
                        break;
                    case DWFieldType.Keywords:
                        icon = Convert.ToChar(61642);
                        break;
                    case DWFieldType.Numeric:
                        icon = Convert.ToChar(61468);
                        break;
                    case DWFieldType.Date:
                        icon = Convert.ToChar(61555);
                        break;
                    default:
                        icon = Convert.ToChar(61529);
                        break;
                }
                return Convert.ToString(icon);
            }
        }

        public string FontIconTooltip
        {
            get
            {
                string result;
                // Picks a localization key per field type and resolves it through the app's
                // localization service; unlisted types get the Unknown key.
                switch (FileCabinetField.DWType)
                {
                    case DWFieldType.Text:
                        result = "DWPC_FieldType_Text";
                        break;
                    case DWFieldType.Memo:
                        result = "DWPC_FieldType_Memo";
                        break;
                    case DWFieldType.Keywords:
                        result = "DWPC_FieldType_Keywords";
                        break;
                    case DWFieldType.Numeric:
                        result = "DWPC_FieldType_Numeric";
                        break;
                    case DWFieldType.Date:
                        result = "DWPC_FieldType_Date";
                        break;
                    default:
                        result = "DWPC_FieldType_Unknown";
                        break;
                }
                return App.Instance.Localization.GetLocalizedString(result);
            }
        }

        public Brush IconForeground
        {
            get
            {
                // Four cases: expanded or selected gives green110 with connections, else white;
                // otherwise green70 with connections, else dark gray. A new brush is created on
                // each read.
                if (IsExpanded || IsSelected)
                {
                    if (Connections.Count > 0)
                    {
                        return new SolidColorBrush(Constants.InternetGreen110);
                    }
                    return new SolidColorBrush(Colors.White);
                }
                if (Connections.Count > 0)
                {
                    return new SolidColorBrush(Constants.InternetGreen70);
                }

                return new SolidColorBrush(Constants.FontDarkGray);
            }
        }

        public Visibility FontIconVisibility
        {
            get
            {
                // Complements NumericIconVisibility, so for any field type exactly one of the two
                // icons is visible.
                if (FileCabinetField.DWType != DWFieldType.Numeric)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        public Visibility NumericIconVisibility
        {
            get
            {
                if (FileCabinetField.DWType == DWFieldType.Numeric)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        public string IconTooltip
        {
            get
            {
                var result = string.Empty;
                // Checks are ordered by priority: a read-only field shows the not-writable text
                // even when it also has a predefined entry; the must-not-be-empty text appears
                // only when neither earlier case applies; otherwise the tooltip is empty.
                if (!IsFieldWritable)
                {
                    result = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_txtFieldNotWritable");
                }
                else if (IsEntryDefinedByDialog || IsEntryDefinedByFileCabinet)
                {
                    result = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_FieldPredefined");
                }
                else if (!FieldMayBeEmpty)
                {
                    result = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_txtFieldMayNotBeEmpty");
                }
                return result;
            }
        }

        public bool IsEntryDefinedByFileCabinet
        {
            // Both a null or empty type and the literal "None" mean the file cabinet supplies no
            // entry.
            get { return !string.IsNullOrEmpty(Model.FCFixedEntryType) && Model.FCFixedEntryType != "None"; }
        }

        public bool IsEntryDefinedByDialog
        {
            // Either a dynamic system variable or a non-empty fixed text counts as a
            // dialog-defined entry.
            get { return Model.DynamicEntry != DWSystemVariableName.None || !string.IsNullOrEmpty(Model.FixedEntry); }
        }

        public Visibility PredefinedEntryVisibility
        {
            get
            {
                var result = Visibility.Collapsed;
                // Depends only on writability, not on whether an entry is predefined.
                if (!IsFieldWritable)
                {
                    result = Visibility.Visible;
                }

                return result;
            }
        }

        public string PredefinedEntryLabel
        {
            get
            {
                var result = string.Empty;
                // The file cabinet takes precedence over the dialog; within it, only "FixedValue"
                // gives the fixed label and every other type gives the dynamic one.
                if (IsEntryDefinedByFileCabinet)
                {
                    if (Model.FCFixedEntryType == "FixedValue")
                    {
                        result = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_FixedEntryFromFC");
                    }
                    else
                    {
                        result = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_DynamicEntryFromFC");
                    }
                }
                else if (Model.DynamicEntry != DWSystemVariableName.None)
                {
                    result = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_DynamicEntryFromDlg");
                }
                else
                {
                    // Reached whenever there is no cabinet entry and no dynamic entry, even if
                    // FixedEntry is empty.
                    result = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_FixedEntryFromDlg");
                }
                return result;
            }
        }

        public string PredefinedEntry
        {
            get
            {
                var result = string.Empty;
                // Uses the same precedence as PredefinedEntryLabel; dynamic entries are shown by
                // name in angle brackets, e.g. a cabinet type "X" gives "<X>".
                if (IsEntryDefinedByFileCabinet)
                {
                    if (Model.FCFixedEntryType == "FixedValue")
                    {
                        result = Model.FixedEntry;
                    }
                    else
                    {
                        result = "<" + Model.FCFixedEntryType + ">";
                    }
                }
                else if (Model.DynamicEntry != DWSystemVariableName.None)
                {
                    result = "<" + Model.DynamicEntry.ToString() + ">";
                }
                else if (!string.IsNullOrEmpty(Model.FixedEntry))
                {
                    result = Model.FixedEntry;
                }
                // Empty when no entry source applies.
                return result;
            }
        }

        public string OverwriteHint
        {
            get
            {
                var result = string.Empty;
                // One connection gives the singular hint, more than one the plural, and zero gives
                // an empty string.
                if (Connections.Count == 1)
                {
                    result = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_OverwriteHint");
                }
                else if (Connections.Count > 1)
                {
                    result = App.Instance.Localization.GetLocalizedString("DWPC_IndexingPage_OverwriteHint_pl");
                }
                return result;
            }
        }

        public Visibility OverwriteHintVisibility
        {
            get
            {
                var result = Visibility.Collapsed;

                // Shown only for a read-only field that still has at least one connection.
                if (PredefinedEntryVisibility == Visibility.Visible && Connections.Count > 0)
                {
                    result = Visibility.Visible;
                }
                return result;
            }
        }

        public override Visibility AppendButtonVisibility
        {
            get
            {
                var result = Visibility.Visible;
                var dwType = ((DWDialogField)Model).DWFieldType;

                // Date and Numeric fields take a single connection, so once one exists the append
                // button is hidden; e.g. a Text field with three connections still shows it.
                if (Connections.Count > 0)
                {
                    if (dwType == DWFieldType.Date ||
                        dwType == DWFieldType.Numeric)
                    {
                        result = Visibility.Collapsed;
                    }
                }

                // A read-only field never shows the append button, whatever its type or
                // connections.
                if (!IsFieldWritable)
                {
                    result = Visibility.Collapsed;
                }

                return result;
            }
        }

        public override bool IsExpanded
        {
            get { return base.IsExpanded; }
            set
            {
                base.IsExpanded = value;
                // IconForeground depends on IsExpanded, so the binding has to be told to re-read
                // it.
                RaisePropertyChanged(IconForegroundPropertyName);
            }
        }

        public DialogField Dialog
        {
            get { return _dialog; }
            set
            {
                // Skips the notification when the same dialog is assigned again.
                if (_dialog == value)
                {
                    return;
                }
                _dialog = value;
                RaisePropertyChanged(DialogPropertyName);
            }
        }

        public FieldVM Self
        {
            // Returning the instance under its own property name lets bindings refresh on demand:
            // WrapConnections and DeleteEntry raise Self so bindings on it re-evaluate after the
            // connections change.
            get { return this; }
        }

        public virtual bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Only a real change raises notifications and broadcasts the selection, with this
                // field as both sender and item.
                if (value != _isSelected)
                {
                    _isSelected = value;
                    RaisePropertyChanged("IsSelected");
                    RaisePropertyChanged(IconForegroundPropertyName);

                    Messenger.Default.Send(new ItemSelectionChangedEventArgs(this, this, value));
                }
            }
        }

        public virtual bool CanBeSelected
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the file cabinet field wrapped by this VM
        /// </summary>
        public Field FileCabinetField
        {
            get { return _fileCabinetField; }
        }

        /// <summary>
        /// Gets or sets the Model wrapped by this VM
        /// </summary>
        public RecognitionField Model
        {
            get { return _model; }
            set
            {
                // Assigning a new model does not rebuild Connections; WrapConnections has to be
                // called for that.
                if (ReferenceEquals(_model, value))
                {
                    return;
                }
                _model = value;
                RaisePropertyChanged(ModelPropertyName);
            }
        }


        /// <summary>
        /// Reorder the entries in the model
        /// </summary>
        /// <param name="moveItems"></param>
        public override void ReorderConnections(List<MoveItem> moveItems)
        {
            // Only the model's order changes here; the wrappers are not rebuilt in this method.
            Model.ReorderConnections(moveItems);
        }

        public override void WrapConnections()
        {
            // Clears first so that repeated calls rebuild the list instead of appending
            // duplicates.
            Connections.Clear();

            var list = Model.ValueTargets[0];
            var sources = list.Select(connection => connection.Source).OfType<RalviVik.Jobs.Config.ConnectionSource>();
            sources.Count();
            // One ValueTargetVM per connection in the first value-target list; only zone sources
            // get a Source and a ZoneLayout looked up by their zone definition GUID, while any
            // other source leaves both null.
            Connections.AddRange(list.Select(connection => connection).Select(vt => new ValueTargetVM()
                                                                                        {
                                                                                            Connection = vt,
                                                                                            Source = vt.Source as ZoneSource,
                                                                                            ParentField = this,
                                                                                            ZoneLayout =
                                                                                                vt.Source is ZoneSource
                                                                                                    ? RecognizeActConfig.GetZoneByDefGuid(
                                                                                                        ((ZoneSource)
                                                                                                            vt.Source).ZoneDefGuid)
                                                                                                    : null
                                                                                        }));
            // Every property derived from the connection count or from the field's state is
            // re-raised, because the rebuilt list can change all of them.
            RaisePropertyChanged(ConnectionsPropertyName);
            RaisePropertyChanged(SelfPropertyName);
            RaisePropertyChanged(IconTooltipPropertyName);
            RaisePropertyChanged(AppendButtonVisibilityPropertyName);
            RaisePropertyChanged(SummaryIconVisibilityPropertyName);
            RaisePropertyChanged(SummaryIconTooltipPropertyName);
            RaisePropertyChanged(OverwriteHintPropertyName);
            RaisePropertyChanged(OverwriteHintVisibilityPropertyName);
            RaisePropertyChanged(IconForegroundPropertyName);
        }

        public override void DeleteEntry(ValueTargetVM vm)
        {
            base.DeleteEntry(vm);
            
            //if no entries left, remove whole index
            if(WrappedConnections.Count == 0)
            {
                // When the last entry is deleted, the message asks for the whole index assignment
                // of this model to be removed.
                Messenger.Default.Send(new RemoveIndexAssignmentEventArgs(this, Model));
            }

            RaisePropertyChanged(SelfPropertyName);
        }
    }
}
