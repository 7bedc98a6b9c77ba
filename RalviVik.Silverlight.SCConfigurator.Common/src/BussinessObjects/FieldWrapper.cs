/*
 * Presents one recognition field of the current configuration as a bindable view model. It wraps
 * each incoming connection of one of the field's value targets in a SourceWrapper, and it derives
 * localized labels, tooltips and visibility flags from the field definition, the file cabinet
 * field and the configuration type. The prefix type picks the value target: To uses index 1, From
 * and None use index 0. WrapConnections is the central rebuild: it finds the field by Guid in
 * ModelProvider's current configuration, listens to that connection collection, builds the
 * wrappers and raises change notifications. Collection changes, edits and moves all run through it
 * again. Selection is held as both an index and a SourceWrapper; aggregator events update it, and
 * add and format clicks go out as aggregator events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Localization;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.SmartConnect;

using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    /// <summary>
    /// Derives from LocalizableVM, whose OnPropertyChanged is what every setter and rebuild here
    /// uses to refresh the bound view.
    /// </summary>
    public class FieldWrapper : LocalizableVM
    {
        #region const

        /// <summary>
        /// Property names handed to OnPropertyChanged; each string must match its property's name
        /// exactly, or the bound view is never told to re-read that property.
        /// </summary>
        public const string FileCabinetFieldName = "FileCabinetField";
        public const string SelfPropertyName = "Self";
        public const string InConnectionsPropertyName = "InConnections";
        public const string IconTooltipPropertyName = "IconTooltip";
        public const string PredefinedEntryVisibilityPropertyName = "PredefinedEntryVisibility";
        public const string PredefinedEntryLabelPropertyName = "PredefinedEntryLabel";
        public const string PredefinedEntryPropertyName = "PredefinedEntry";
        public const string OverwriteHintPropertyName = "OverwriteHint";
        public const string OverwriteHintVisibilityPropertyName = "OverwriteHintVisibility";
        public const string BtnAddVisibilityPropertyName = "BtnAddVisibility";
        public const string SummaryIconTooltipPropertyName = "SummaryIconTooltip";
        public const string ConcatenatedFieldEntryPropertyName = "ConcatenatedFieldEntry";
        public const string SummaryIconVisibilityPropertyName = "SummaryIconVisibility";
        private const string SelectedOperandIndexName = "SelectedOperandIndex";
        #endregion

        private RecognitionField m_FieldDefinition;
        /// <summary>
        /// Chosen at construction and never reassigned; it decides both the value target index (To
        /// gives 1, anything else 0) and the format used by Name.
        /// </summary>
        private PrefixType pType;
        private bool m_IsExpanded;
        /// <summary>
        /// Supplies the current configuration; the live field is looked up there by Guid on each
        /// rebuild instead of being taken from FieldDefinition.
        /// </summary>
        internal ISCModelProvider ModelProvider;
        /// <summary>
        /// Null until the first WrapConnections; the rebuild uses that null to skip handler removal
        /// on the very first build.
        /// </summary>
        private ObservableCollection<SourceWrapper> inConnections;
        private SourceWrapper m_SelectedConnection;
        /// <summary>
        /// -1 means no entry is selected; the value can also hold an index past the end of
        /// InConnections (see SelectedSourceIndex).
        /// </summary>
        private int m_SelectedSourceIndex = -1;
        private Field fileCabinetField;
        private bool MovingConnections;
        /// <summary>
        /// Gets or sets the ButtonAdd
        /// </summary>
        public DelegateCommand<object> ButtonAddClick { get; set; }

        #region Constructor, Destructor, registration

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldWrapper"/> class.
        /// </summary>
        /// <param name="fileCabinetField">The FC field.</param>
        /// <param name="field">The field.</param>
        /// <param name="ptype">The prefix type.</param>
        /// <param name="model">The resources.</param>
        public FieldWrapper(Field fileCabinetField, RecognitionField field, PrefixType ptype, ISCModelProvider model)
        {
            this.fileCabinetField = fileCabinetField;
            this.FieldDefinition = field;
            pType = ptype;
            m_IsExpanded = false;
            ModelProvider = model;

            ButtonAddClick = new DelegateCommand<object>(OnButtonAddClicked);
                        
            // These two calls come last because both read ModelProvider, pType and FieldDefinition
            // set above; on this first rebuild InConnections is still null, so no handler is
            // detached.
            RegisterEvents();
            WrapConnections();
        }

        /// <summary>
        /// Aggregator subscriptions are removed only here, when the garbage collector finalizes the
        /// object; no other shown path unsubscribes OnMoveItems or OnFieldEditorFocused.
        /// </summary>
        ~FieldWrapper()
        {
            UnregisterEvents();
        }

        /// <summary>
        /// Copies Output, Source and ValueTarget onto the connection with the same Guid in the
        /// value target chosen by ValueTargetsIndex, then rebuilds the wrappers. If no Guid matches, nothing is copied,
        /// but the rebuild still runs.
        /// </summary>
        public void EditConnection(Connection con)
        {
            // Edits the collection reached through FieldDefinition, while the rebuild below reads
            // the field found by Guid in the current configuration.
            ObservableCollection<Connection> wrapCol = FieldDefinition.ValueTargets[ValueTargetsIndex].IncomingConnection;

            foreach (var connection in wrapCol)
            {
                // Matching is by Guid, and only the first match is updated because of the break.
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

        public void WrapConnections()
        {
            // Before rebuilding, detach from the collection the previous build subscribed to;
            // GetSourcesForField subscribes again, so without this step handlers would stack and
            // one change would trigger several rebuilds. The count check keeps a To wrapper from
            // indexing a field with fewer than two value targets.
            if (InConnections != null)
            {
                //unregister events
                RecognitionField df = ModelProvider.CurrentConfiguration.Header.Target.Fields.
                    Where(f => f.Guid == FieldDefinition.Guid).FirstOrDefault();
                if (df != null)
                {
                    if (df.ValueTargets.Count > ValueTargetsIndex)
                    {
                        df.ValueTargets[ValueTargetsIndex].IncomingConnection.CollectionChanged -= FieldWrapper_CollectionChanged;
                    }
                }
            }
            InConnections = GetSourcesForField(FieldDefinition);
            // Only an expanded field auto-selects its last entry after a rebuild; a collapsed one
            // keeps its index at -1.
            if (InConnections.Count > 0 && IsExpanded == true)
            {
                // BeginInvoke queues the selection for a later dispatcher pass, so it runs after
                // the notifications below have been raised for the new InConnections.
                Deployment.Current.Dispatcher.BeginInvoke(() => { SelectConnection(InConnections[InConnections.Count - 1].ConnectionSource.Guid); });
            }
            // InConnections was already announced by its setter; these calls add the properties
            // the setter does not cover, such as IconTooltip, BtnAddVisibility and the overwrite
            // hint.
            OnPropertyChanged(InConnectionsPropertyName);
            OnPropertyChanged(SelfPropertyName);
            OnPropertyChanged(IconTooltipPropertyName);
            OnPropertyChanged(BtnAddVisibilityPropertyName);
            OnPropertyChanged(SummaryIconVisibilityPropertyName);
            OnPropertyChanged(SummaryIconTooltipPropertyName);
            OnPropertyChanged(OverwriteHintPropertyName);
            OnPropertyChanged(OverwriteHintVisibilityPropertyName);
        }

        /// <summary>
        /// Maps the prefix type to a position in ValueTargets: a To field reads the second value
        /// target and every other prefix the first, so a To field needs at least two value targets.
        /// </summary>
        public int ValueTargetsIndex
        {
            get
            {
                if (pType == PrefixType.To)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
       
        /// <summary>
        /// Same value target as ValueTargetsIndex, but read from FieldDefinition instead of the
        /// configuration copy; reordering and IsDynamicValue work on this collection.
        /// </summary>
        private ObservableCollection<Connection> WrappedConnections
        {
            get
            {
                return FieldDefinition.ValueTargets[ValueTargetsIndex].IncomingConnection;
            }
        }

        /// <summary>
        /// Builds one SourceWrapper per incoming connection of the configuration's copy of df and
        /// subscribes to that collection as a side effect, so each call must be preceded by the
        /// detach in WrapConnections.
        /// </summary>
        private ObservableCollection<SourceWrapper> GetSourcesForField(RecognitionField df)
        {
            RecognitionField df2 = ModelProvider.CurrentConfiguration.Header.Target.Fields.
                    Where(f => f.Guid == df.Guid).
                    FirstOrDefault();

            // When the field is not in the current configuration, a single placeholder wrapper is
            // returned, and Count-based properties then see one entry.
            if (df2 == null)
            {
                var dummyCollection = new ObservableCollection<SourceWrapper>();
                dummyCollection.Add(new SourceWrapper(false));
                return dummyCollection;
            }

            // Picks the value target the same way as ValueTargetsIndex; subscribing here makes any
            // add, remove or move in the model trigger FieldWrapper_CollectionChanged and thus a
            // rebuild.
            var incomingConnections = pType == PrefixType.To ? df2.ValueTargets[1].IncomingConnection : df2.ValueTargets[0].IncomingConnection;
            incomingConnections.CollectionChanged += FieldWrapper_CollectionChanged;

            // Counts connections whose Source is a non-null ConnectionSource; only when there are
            // two or more do the entries get separators.
            var srcCount = incomingConnections.
                Select(connection => connection.Source).
                OfType<ConnectionSource>().
                Count();

            // Only Field and Date types let their entries offer formatting; every other field type
            // passes false to each SourceWrapper.
            var isFormatAllowed = false;
            if (df.DWFieldType == DWFieldType.Field || df.DWFieldType == DWFieldType.Date)
                isFormatAllowed = true;

            // For zone sources, ZoneDefinition is matched by ZoneDefGuid among Body.ZoneDefs and
            // ZoneLayout by DefGuid among the face layout zones, each null if nothing matches;
            // other sources get null for both. The query is deferred and runs once at
            // ToObservableCollection.
            var sources = incomingConnections.
                Select(vt => vt).
                Select(b => new { vt = b, layouts = ModelProvider.CurrentConfiguration.Body.ZoneDefs }).
                Select(a => new { vt = a, zones = ModelProvider.CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Zones }).
                Select(b => new SourceWrapper(isFormatAllowed)
                   {
                       ConnectionSource = b.vt.vt,
                       Source = b.vt.vt.Source,
                       ZoneDefinition = b.vt.vt.Source is ZoneSource ? (b.vt.layouts.Where(zd => zd.Guid == ((ZoneSource)b.vt.vt.Source).ZoneDefGuid).FirstOrDefault()) : null,
                       ZoneLayout = b.vt.vt.Source is ZoneSource ? (b.zones.Where(zn => zn.DefGuid == ((ZoneSource)b.vt.vt.Source).ZoneDefGuid).FirstOrDefault()) : null,
                       NeedSeparator = srcCount > 1,
                       ParentField = df
                   });

            if (sources == null)
            {
                var dummyCollection = new ObservableCollection<SourceWrapper>();
                dummyCollection.Add(new SourceWrapper(false));
                return dummyCollection;
            }

            // Materializes the query so the wrappers that get event handlers are the same objects
            // later bound and compared by reference.
            var wrapped = sources.ToObservableCollection();

            // The first entry never shows a separator; for three zone connections, srcCount is 3,
            // so entries 2 and 3 keep NeedSeparator true and entry 1 is set to false.
            if (wrapped.Count > 0)
                wrapped[0].NeedSeparator = false;

            // Wires each wrapper back to this field before it is handed to the view.
            AttachEvents(wrapped);
            return wrapped;
        }

        /// <summary>
        /// Subscribes to each entry's delete and format clicks and sets ParentFieldWrapper, which
        /// gives each entry a reference to this field wrapper.
        /// </summary>
        private void AttachEvents(ObservableCollection<SourceWrapper> wcol)
        {
            foreach (var sw in wcol)
            {
                sw.DeleteConnectionClicked += sw_DeleteConnectionClicked;
                sw.FormatClicked += sw_FormatClicked;
                sw.ParentFieldWrapper = this;
            }
        }

        /// <summary>
        /// Every FieldWrapper subscribes to the same aggregator events, so each handler first
        /// checks that the event concerns its own entries.
        /// </summary>
        private void RegisterEvents()
        {
            EventService.Aggregator.GetEvent<MoveItemsEvent>().Subscribe(OnMoveItems);
            EventService.Aggregator.GetEvent<FieldEditorFocusedEvent>().Subscribe(OnFieldEditorFocused);
        }

        private void UnregisterEvents()
        {
            EventService.Aggregator.GetEvent<MoveItemsEvent>().Unsubscribe(OnMoveItems);
            EventService.Aggregator.GetEvent<FieldEditorFocusedEvent>().Unsubscribe(OnFieldEditorFocused);
        }
        #endregion

        /// <summary>
        /// Every wrapper receives the focus event; only the one whose InConnections holds the
        /// focused entry changes its selection, because the others get -1.
        /// </summary>
        public void OnFieldEditorFocused(FieldEditorFocusedEventArgs args)
        {
            int index = GetTargetIndex(args.SourceWrapper);
            if (index >= 0)
            {
                SelectedSourceIndex = index;
            }
        }

        /// <summary>
        /// Linear search by == over the current InConnections; returns -1 when the entry belongs to
        /// another field or to a collection replaced by an earlier rebuild.
        /// </summary>
        public int GetTargetIndex(SourceWrapper srcWrapper)
        {
            int foundIndex = -1;
            for (int i = 0; i < InConnections.Count; i++)
            {
                if (InConnections[i] == srcWrapper)
                {
                    foundIndex = i;
                    break;
                }
            }
            return foundIndex;
        }

        /// <summary>
        /// The event is published to all wrappers; the reference check on InConnections limits the
        /// work to the field whose list was dragged.
        /// </summary>
        public void OnMoveItems(MoveItemsEventArgs args)
        {
            if (args.ItemCollection == InConnections)
            {
                int newSelectedItemIndex = -1;
                // The new position of the selected entry is taken from the move list before
                // reordering, while SelectedSourceIndex still refers to the old order.
                if (SelectedSourceIndex >= 0)
                {
                    newSelectedItemIndex = GetNewItemIndex(args.MoveItems, SelectedSourceIndex);
                }
                MovingConnections = true;
                // Reorders the model collection, not the wrappers; the explicit WrapConnections
                // that follows rebuilds the wrappers in the new order.
                ModelProvider.ReorderConnections(WrappedConnections, args.MoveItems);
                MovingConnections = false;
                WrapConnections();
                if (newSelectedItemIndex >= 0)
                {
                    // Deferred so it runs after the rebuild's own queued selection of the last
                    // entry, letting the moved selection win when both apply.
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        this.SelectedSourceIndex = newSelectedItemIndex;
                    });
                    
                }
            }
        }

        /// <summary>
        /// Maps an old index to its new one through the move list; with moves {old 2 → new 0} and
        /// old index 2 the result is 0, and an index not among the moves gives -1, so the selection
        /// is not restored.
        /// </summary>
        private int GetNewItemIndex(List<MoveItem> moveItems, int oldItemIndex)
        {
            int newIndex = -1;
            for (int i = 0; i < moveItems.Count; i++)
            {
                if (moveItems[i].OldItemIndex == oldItemIndex)
                {
                    newIndex = moveItems[i].NewItemIndex;
                    break;
                }
            }
            return newIndex;
        }


        #region Properties

        public Field FileCabinetField
        {
            get { return fileCabinetField; }
        }
        
        /// <summary>
        /// Gets or sets the FieldDefinition
        /// </summary>
        public RecognitionField FieldDefinition
        {
            get
            {
                return m_FieldDefinition;
            }
            set
            {
                m_FieldDefinition = value;
                base.OnPropertyChanged("FieldDefinition");
            }
        }

        /// <summary>
        /// False as soon as any connection has a FixedValue source; a field with no connections
        /// counts as dynamic.
        /// </summary>
        public bool IsDynamicValue
        {
            get
            {
                bool isDynamic = true;
                foreach (var connection in WrappedConnections)
                {
                    if (connection.Source is FixedValue)
                    {
                        isDynamic = false;
                        break;
                    }
                }
                return isDynamic;
            }
        }

        /// <summary>
        /// Gets or sets the CurrentValueTarget
        /// </summary>
        public ObservableCollection<Connection> CurrentValueTarget
        {
            // Reads and writes the IncomingConnection of the value target chosen by pType.
            get
            {
                // With no value targets a new empty collection is returned on each call; items
                // added to it are not stored on the field.
                if (FieldDefinition.ValueTargets.Count == 0)
                    return new ObservableCollection<Connection>();
                if (pType == PrefixType.To)
                {
                    return FieldDefinition.ValueTargets[1].IncomingConnection;
                }
                else
                {
                    return FieldDefinition.ValueTargets[0].IncomingConnection;
                }
            }
            // Without value targets the assignment is silently dropped.
            set
            {
                if (FieldDefinition.ValueTargets.Count > 0)
                {
                    if (pType == PrefixType.To)
                    {
                        FieldDefinition.ValueTargets[1].IncomingConnection = value;
                    }
                    else
                    {
                        FieldDefinition.ValueTargets[0].IncomingConnection = value;
                    }

                }
            }
        }

        /// <summary>
        /// Returns the wrapper itself; WrapConnections raises a notification for Self so bindings
        /// made against the whole wrapper re-read it.
        /// </summary>
        public FieldWrapper Self
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Gets or sets the InConnections
        /// </summary>
        public ObservableCollection<SourceWrapper> InConnections
        {
            get
            {
                return this.inConnections;
            }
            // Raises the visibility and summary properties that depend on the entry count along
            // with the collection itself.
            set
            {
                this.inConnections = value;
                OnPropertyChanged(InConnectionsPropertyName);
                OnPropertyChanged("RowConnectionsVisibility");
                OnPropertyChanged("ChkFieldMayBeEmptyVisibility");
                OnPropertyChanged(SummaryIconVisibilityPropertyName);
                OnPropertyChanged(SummaryIconTooltipPropertyName);
            }
        }
        /// <summary>The language resources the connect page (009) hands each wrapper.</summary>
        public CustomResources Resources { get; set; }

        public LocalizationHandler LocHandler
        {
            get
            {
                return CommonHelper.LanguageHandler;
            }
        }

        /// <summary>
        /// From and To wrap DlgLabel in a localized template; None shows the bare label; any other
        /// enum value yields an empty string.
        /// </summary>
        public string Name
        {
            get
            {
                switch (pType)
                {
                    case PrefixType.From:
                        return LocHandler.GetLocalizedString("Configurator_GeneralStrings_Field_From", new object[] { this.FieldDefinition.DlgLabel });
                    case PrefixType.To:
                        return LocHandler.GetLocalizedString("Configurator_GeneralStrings_Field_To", new object[] { this.FieldDefinition.DlgLabel });
                    case PrefixType.None:
                        return this.FieldDefinition.DlgLabel;
                    default:
                        return string.Empty;
                }
            }
        }

        public DWFieldType Type
        {
            get
            {
                return this.FieldDefinition.DWFieldType;
            }
        }

        /// <summary>
        /// HasConnections whenever the list is non-empty, which includes the single placeholder
        /// built for a field missing from the configuration.
        /// </summary>
        public DisplayIconEnum DisplayIconType
        {
            get
            {
                if (InConnections.Count > 0)
                    return DisplayIconEnum.HasConnections;
                return DisplayIconEnum.None;

            }
        }


        /// <summary>
        /// Collapsing clears the index to -1, but SelectedSource keeps its last value because the
        /// index setter only assigns in-range values.
        /// </summary>
        public bool IsExpanded
        {
            get { return m_IsExpanded; }
            set
            {
                m_IsExpanded = value;
                if (!m_IsExpanded)
                    SelectedSourceIndex = -1;
                OnPropertyChanged("IsExpanded");
            }
        }

        /// <summary>
        /// Looks up by connection Guid among the current wrappers and returns the model Connection,
        /// or null when none matches.
        /// </summary>
        public Connection GetConnection(Guid key)
        {
            foreach (SourceWrapper con in InConnections)
            {
                if (con.ConnectionSource.Guid == key)
                {
                    return con.ConnectionSource;
                }
            }
            return null;
        }

        #region read only

        /// <summary>
        /// checks if there is any source defined -> visibility flag
        /// </summary>
        public Visibility RowConnectionsVisibility
        {
            // Reads the backing field directly, so it may only be evaluated after the first
            // WrapConnections has run.
            get
            {
                if (inConnections.Count > 0)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }

        public Visibility ChkFieldMayBeEmptyVisibility
        {
            get
            {
                // Shown only when there is at least one entry and none of the model connections is
                // a fixed value.
                if (inConnections.Count > 0 && IsDynamicValue)
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }




        #region add new value UI

        public string AddEntryTooltip
        {
            get
            {
                return LocHandler.GetLocalizedString("SCC_ConnectPage_AddEntryTooltip");
            }
        }


        /// <summary>
        /// The inverse of ErrorWhenNull on the chosen value target; with no value targets it reads
        /// false and writes are ignored.
        /// </summary>
        public bool MayBeEmpty
        {
            get
            {
                if (FieldDefinition.ValueTargets.Count == 0)
                    return false;
                if (pType == PrefixType.To)
                    return !(FieldDefinition.ValueTargets[1].ErrorWhenNull);
                else
                    return !(FieldDefinition.ValueTargets[0].ErrorWhenNull);
            }
            set
            {
                if (FieldDefinition.ValueTargets.Count > 0)
                {
                    if (pType == PrefixType.To)
                        FieldDefinition.ValueTargets[1].ErrorWhenNull = !value;
                    else
                        FieldDefinition.ValueTargets[0].ErrorWhenNull = !value;
                }
            }
        }

        /// <summary>
        /// Every configuration type except SmartSearch counts as smart-index. With no configuration
        /// loaded this is false.
        /// </summary>
        public bool IsSmartIndexField
        {
            get
            {
                bool isSmartIndex = false;
                if (ModelProvider.CurrentConfiguration != null)
                    isSmartIndex = ModelProvider.CurrentConfiguration.Header.SmartConnectType != SmartConnectType.SmartSearch;
                return isSmartIndex;
            }
        }

        /// <summary>
        /// In smart-index mode with both objects present, the field must be filled (false) only
        /// when the file cabinet field is NotEmpty and Writable, no dynamic or fixed dialog entry
        /// exists and the field is not locked; in every other case it is true.
        /// </summary>
        public bool FieldMayBeEmpty
        {
            get
            {
                bool isFieldMayBeEmpty = true;
                if ((IsSmartIndexField) && (FileCabinetField != null) && (FieldDefinition != null))
                {
                    bool hasDialogDefinition = FileCabinetField.NotEmpty && FileCabinetField.Writable &&
                                         FieldDefinition.DynamicEntry == DWSystemVariableName.None &&
                                         string.IsNullOrEmpty(FieldDefinition.FixedEntry) && (!FieldDefinition.Locked);
                    isFieldMayBeEmpty = !hasDialogDefinition;
                }
                return isFieldMayBeEmpty;
            }
        }

        /// <summary>
        /// Outside smart-index mode, or when either object is missing, the field counts as
        /// writable; otherwise it needs a writable file cabinet field and an unlocked definition.
        /// </summary>
        public bool IsFieldWritable
        {
            get
            {
                bool isWritable = true;
                if ((IsSmartIndexField) && (FileCabinetField != null) && (FieldDefinition != null))
                    isWritable = FileCabinetField.Writable && (!FieldDefinition.Locked);
                return isWritable;
            }
        }

        /// <summary>
        /// Evaluates a plain bool expression, so the nullable result always has a value.
        /// </summary>
        public bool? IsFieldExpandableRef
        {
            get { 
                return IsFieldWritable || IsEntryDefinedByDialog || IsEntryDefinedByFileCabinet; 
            }
        }

        /// <summary>
        /// Checked in priority order: existing entries, then not writable (split by whether a
        /// predefined entry exists), then predefined, then required; a writable, optional,
        /// non-predefined field with no entries gets an empty tooltip.
        /// </summary>
        public string IconTooltip
        {
            get
            {
                string tooltip = string.Empty;
                if ((InConnections != null) && (InConnections.Count > 0))
                {
                    tooltip = LocHandler.GetLocalizedString("Configurator_ConnectPage_FieldPopulatedByConfig");
                }
                else if (IsSmartIndexField)
                {
                    if (IsFieldWritable == false)
                    {
                        if ((IsEntryDefinedByDialog == true) || (IsEntryDefinedByFileCabinet == true))
                        {
                            tooltip = LocHandler.GetLocalizedString("Configurator_ConnectPage_FieldPredefinedAndLocked");
                        }
                        else
                        {
                            tooltip = LocHandler.GetLocalizedString("Configurator_ConnectPage_FieldNotWritable");
                        }
                    }
                    else if ((IsEntryDefinedByDialog == true) || (IsEntryDefinedByFileCabinet == true))
                    {
                        tooltip = LocHandler.GetLocalizedString("Configurator_ConnectPage_FieldPredefined");
                    }
                    else if (FieldMayBeEmpty == false)
                    {
                        tooltip = LocHandler.GetLocalizedString("Configurator_ConnectPage_FieldMayNotBeEmpty");
                    }
                }
                return tooltip;
            }
        }

        /// <summary>
        /// True for any FCFixedEntryType except null, empty or the literal "None".
        /// </summary>
        public bool IsEntryDefinedByFileCabinet
        {
            get
            {
                return !string.IsNullOrEmpty(FieldDefinition.FCFixedEntryType) &&
                FieldDefinition.FCFixedEntryType != "None";
            }
        }

        /// <summary>
        /// True when a dynamic system variable is chosen or a fixed text is present.
        /// </summary>
        public bool IsEntryDefinedByDialog
        {
            get
            {
                return FieldDefinition.DynamicEntry != DWSystemVariableName.None ||
                !string.IsNullOrEmpty(FieldDefinition.FixedEntry);
            }
        }

        /// <summary>
        /// Visible only in smart-index mode and only when a predefined entry comes from the file
        /// cabinet or from the dialog.
        /// </summary>
        public Visibility PredefinedEntryVisibility
        {
            get
            {
                Visibility isVisible = Visibility.Collapsed;
                if (IsSmartIndexField)
                {
                    if (IsEntryDefinedByFileCabinet || IsEntryDefinedByDialog)
                    {
                        isVisible = Visibility.Visible;
                    }
                }
                return isVisible;
            }
        }

        /// <summary>
        /// A file cabinet entry takes precedence over dialog settings; within the dialog branch a
        /// dynamic entry wins over a fixed text.
        /// </summary>
        public string PredefinedEntryLabel
        {
            get
            {
                string retText = string.Empty;
                if (IsSmartIndexField == true)
                {
                    if (IsEntryDefinedByFileCabinet == true)
                    {
                        // Only the exact type "FixedValue" counts as fixed; every other non-empty
                        // type string gets the dynamic label.
                        if (FieldDefinition.FCFixedEntryType == "FixedValue")
                            retText = LocHandler.GetLocalizedString("Configurator_ConnectPage_FixedEntryFromFC");
                        else
                            retText = LocHandler.GetLocalizedString("Configurator_ConnectPage_DynamicEntryFromFC");
                    }
                    else if (FieldDefinition.DynamicEntry != DWSystemVariableName.None)
                    {
                        retText = LocHandler.GetLocalizedString("Configurator_ConnectPage_DynamicEntryFromDlg");
                    }
                    else if (!string.IsNullOrEmpty(FieldDefinition.FixedEntry))
                    {
                        retText = LocHandler.GetLocalizedString("Configurator_ConnectPage_FixedEntryFromDlg");
                    }
                }
                return retText;
            }
        }

        /// <summary>
        /// Follows the same precedence as PredefinedEntryLabel; a fixed file cabinet entry shows
        /// FixedEntry, and any other type is shown as its name in angle brackets, so a type "X"
        /// gives "&lt;X&gt;".
        /// </summary>
        public string PredefinedEntry
        {
            get
            {
                string retText = string.Empty;
                if (IsSmartIndexField == true)
                {
                    if (IsEntryDefinedByFileCabinet == true)
                    {
                        if (FieldDefinition.FCFixedEntryType == "FixedValue")
                            retText = FieldDefinition.FixedEntry;
                        else
                            retText = "<" + FieldDefinition.FCFixedEntryType + ">";
                    }
                    else if (FieldDefinition.DynamicEntry != DWSystemVariableName.None)
                    {
                        // Shows the enum member name in angle brackets, as ToString on the enum
                        // returns it.
                        retText = "<" + FieldDefinition.DynamicEntry.ToString() + ">";
                    }
                    else if (!string.IsNullOrEmpty(FieldDefinition.FixedEntry))
                    {
                        retText = FieldDefinition.FixedEntry;
                    }
                }
                return retText;
            }
        }

        public string OverwriteHint
        {
            get
            {
                string retText = string.Empty;
                if (IsSmartIndexField)
                {
                    // Singular text for exactly one entry, plural for more; zero entries give an
                    // empty hint.
                    if (InConnections.Count == 1)
                        retText = LocHandler.GetLocalizedString("Configurator_ConnectPage_OverwriteHint");
                    else if (InConnections.Count > 1)
                        retText = LocHandler.GetLocalizedString("Configurator_ConnectPage_OverwriteHint_pl");
                }
                return retText;
            }
        }

        public Visibility OverwriteHintVisibility
        {
            get
            {
                Visibility isVisible = Visibility.Collapsed;
                // Counts the model connections in WrappedConnections rather than the wrappers, so
                // a placeholder wrapper alone does not show the hint.
                if ((IsSmartIndexField == true) && (PredefinedEntryVisibility == Visibility.Visible) && (WrappedConnections.Count > 0))
                {
                    isVisible = Visibility.Visible;
                }
                return isVisible;
            }
        }

        public Visibility BtnAddVisibility
        {
            get
            {
                // A read-only field never offers the add button.
                if (IsFieldWritable == false)
                    return Visibility.Collapsed;
                // Field and Date types hold a single entry, so the button hides once one exists;
                // for example a Date with one connection hides it, while a Keywords field with
                // three connections still shows it.
                if ((inConnections.Count > 0) &&  
                    ((FieldDefinition.DWFieldType == DWFieldType.Field) || (FieldDefinition.DWFieldType == DWFieldType.Date)))
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion


        #endregion

        /// <summary>
        /// Changes are announced only when a different wrapper is assigned.
        /// </summary>
        public SourceWrapper SelectedSource
        {
            get
            {
                return m_SelectedConnection;
            }
            set
            {
                if (this.m_SelectedConnection != value)
                {
                    this.m_SelectedConnection = value;
                    base.OnPropertyChanged("SelectedSource");
                }
            }
        }

        /// <summary>
        /// The index is stored even when out of range, but SelectedSource changes only for 0 ≤
        /// value &lt; InConnections.Count; for example 5 on a list of two stores 5 and leaves
        /// SelectedSource as it was.
        /// </summary>
        public int SelectedSourceIndex
        {
            set
            {
                if (m_SelectedSourceIndex != value)
                {
                    m_SelectedSourceIndex = value;
                    if (((InConnections.Count > value) && (value >= 0)))
                    {
                        SelectedSource = InConnections[value];
                    }
                    OnPropertyChanged("SelectedSourceIndex");
                }
            }
            get
            {
                return m_SelectedSourceIndex;
            }
        }

        /// <summary>
        /// No handler here watches the entry texts that ConcatenatedFieldEntry reads, so a text
        /// change reaches the tooltip binding only through this call.
        /// </summary>
        public void RaiseSummaryIconTooltipChanged()
        {
            OnPropertyChanged(SummaryIconTooltipPropertyName);
        }

        /// <summary>
        /// Built as drag hint, line break, summary caption, blank line, then the concatenated entry
        /// values.
        /// </summary>
        public string SummaryIconTooltip
        {
            get
            {
                string tooltipText = LocHandler.GetLocalizedString("Configurator_ConnectPage_DragEntriesHint");
                tooltipText += "\n";
                tooltipText += LocHandler.GetLocalizedString("Configurator_ConnectPage_EntriesSummary");
                tooltipText += "\n\n";
                tooltipText += ConcatenatedFieldEntry;
                return tooltipText;
            }
        }

        /// <summary>
        /// Joins the display text of every entry in list order; how each entry contributes depends
        /// on its source kind and on the field type.
        /// </summary>
        public string ConcatenatedFieldEntry
        {
            get
            {
                string tooltipText = string.Empty;
                DWFieldType fieldType = FieldDefinition.DWFieldType;
                for (int i = 0; i < InConnections.Count; i++)
                {
                    SourceWrapper sw = InConnections[i];
                    ConnectionSource conSource = sw.Source;
                    // Zone entries add nothing for field types other than the five listed below.
                    if (conSource is ZoneSource)
                    {
                        // Field, Date and Section use the entry's own Text rather than the zone
                        // layout text.
                        if ((fieldType == DWFieldType.Field) || (fieldType == DWFieldType.Date) || (fieldType == DWFieldType.Section))
                        {
                            tooltipText += sw.Text;
                        }
                        else if (fieldType == DWFieldType.Keywords)
                        {
                            // Keywords take the zone layout's Text as it stands; FormattedField
                            // passes it through CommonHelper.TrimKeywords first.
                            tooltipText += sw.ZoneLayout.Text;
                        }
                        else if (fieldType == DWFieldType.FormattedField)
                        {
                            tooltipText += CommonHelper.TrimKeywords(sw.ZoneLayout.Text);
                        }
                    }
                    else if (conSource is DWSystemVariable)
                    {
                        // System variables are shown by name in angle brackets.
                        tooltipText += "<" + sw.Text + ">";
                    }
                    else if (sw.Source is FixedValue)
                    {
                        // Only numeric, date and string fixed values contribute; other FixedValue
                        // kinds add nothing.
                        if (conSource is NumericValue || conSource is DateValue)
                        {
                            tooltipText += sw.Text;
                        }
                        else if (conSource is StringValue)
                        {
                            // The raw string value is used for most types; FormattedField trims it
                            // with CommonHelper.TrimKeywords.
                            string value = (conSource as StringValue).Value;
                            if (fieldType == DWFieldType.FormattedField)
                            {
                                tooltipText += CommonHelper.TrimKeywords(value);
                            }
                            else
                            {
                                tooltipText += value;
                            }
                        }
                    }

                    // FormattedField entries are put on separate lines with no trailing break, so
                    // three entries are joined by two line breaks; other types are run together
                    // with no separator.
                    if (fieldType == DWFieldType.FormattedField && i < InConnections.Count - 1)
                    {
                        tooltipText += "\n";
                    }
                }
                return tooltipText;
            }
        }

        /// <summary>
        /// The summary icon appears only when there is more than one entry.
        /// </summary>
        public Visibility SummaryIconVisibility
        {
            get
            {
                if (InConnections.Count > 1)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Visible only for SmartSearch configurations and only for Section or Keywords fields.
        /// </summary>
        public Visibility WildcardSelectorVisibility
        {
            get
            {
                Visibility visible = Visibility.Collapsed;
                DWFieldType fieldType = FieldDefinition.DWFieldType;
                SmartConnectType appType = ModelProvider.CurrentConfiguration.Header.SmartConnectType;
                if (appType == SmartConnectType.SmartSearch)
                {
                    if (fieldType == DWFieldType.Section || fieldType == DWFieldType.Keywords)
                    {
                        visible = Visibility.Visible;
                    }
                }
                return visible;
            }
        }

        /// <summary>
        /// Returns the static list shared by all wrappers; SelectedOperandIndex indexes into this
        /// same list.
        /// </summary>
        public BulkObservableCollection<OperandWrapper> WildcardOperators
        {
            get { return OperandWrapper.WildcardOperators; }
        }

        /// <summary>
        /// Linear search for the operator whose Operand equals the field's WildCardSearch; -1 when
        /// there is no definition or no match.
        /// </summary>
        public int SelectedOperandIndex
        {
            get
            {
                int retIndex = -1;
                if (FieldDefinition != null)
                {
                    for (int i = 0; i < OperandWrapper.WildcardOperators.Count; i++)
                    {
                        if (OperandWrapper.WildcardOperators[i].Operand == FieldDefinition.WildCardSearch)
                        {
                            retIndex = i;
                            break;
                        }
                    }
                }
                return retIndex;
            }
            set
            {
                if (FieldDefinition != null)
                {
                    // value must be a valid index into WildcardOperators; -1 or an index past the
                    // end makes the list access fail.
                    FieldDefinition.WildCardSearch = OperandWrapper.WildcardOperators[value].Operand;
                }
            }
        }


        #endregion

        /// <summary>
        /// Fired by the model collection subscribed in GetSourcesForField; rebuilds the wrappers
        /// and raises the count-dependent properties, plus the selection properties so bound lists
        /// re-read them against the new wrappers.
        /// </summary>
        private void FieldWrapper_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            WrapConnections();
            OnPropertyChanged(InConnectionsPropertyName);
            OnPropertyChanged("RowConnectionsVisibility");
            OnPropertyChanged("ChkFieldMayBeEmptyVisibility");
            OnPropertyChanged(BtnAddVisibilityPropertyName);
            OnPropertyChanged("DisplayIconType");
            OnPropertyChanged(SummaryIconVisibilityPropertyName);
            OnPropertyChanged(SummaryIconTooltipPropertyName);
            OnPropertyChanged("SelectedSource");
            OnPropertyChanged("SelectedSourceIndex");
        }

        /// <summary>
        /// Only detaches this wrapper's handlers from the clicked entry so it stops calling back;
        /// the model collection is not touched here.
        /// </summary>
        private void sw_DeleteConnectionClicked(object sender)
        {
            SourceWrapper sw = sender as SourceWrapper;
            if (sw != null)
            {
                sw.DeleteConnectionClicked -= sw_DeleteConnectionClicked;
                sw.FormatClicked -= sw_FormatClicked;
            }
        }

        /// <summary>
        /// Publishes an EditFormat event with the model connection, its parent field, this wrapper
        /// and the entry wrapper.
        /// </summary>
        private void sw_FormatClicked(object sender)
        {
            SourceWrapper sw = sender as SourceWrapper;
            if (sw != null)
            {
                EventService.Aggregator.GetEvent<EditFormat>().Publish(new
                        FormatDialogEventArgs
                        {
                            ConnectionToModify = sw.ConnectionSource,
                            FieldDef = sw.ParentField,
                            Wrapper = this,
                            ConnectionWrapper = sw
                        });
            }
        }
        /// <summary>
        /// Publishes AddFixedValue carrying this field's definition and wrapper.
        /// </summary>
        private void OnButtonAddClicked(object e)
        {
            EventService.Aggregator.GetEvent<AddFixedValue>().Publish(new FixedValueEventArgs { FieldDef = FieldDefinition, Wrapper = this });
        }

        /// <summary>
        /// Selects the first entry whose connection Guid matches; with no match the selection stays
        /// as it was.
        /// </summary>
        public void SelectConnection(Guid guid)
        {
            for (int n =0; n < InConnections.Count;n++)
            {
                if (InConnections[n].ConnectionSource.Guid == guid)
                {
                    SelectedSourceIndex = n;
                    break;
                }
            }
        }
    }
}
