/*
 * Payload classes for Messenger messages: a sender builds one, and receivers read its properties.
 * Most take all their values in the constructor and expose private setters, so a payload cannot be
 * changed after it is sent. FieldExpanderChangedEventArgs and TabSelectedEventArgs have public
 * setters and are filled through object initializers instead. ConfigurationSavedEventArgs carries
 * nothing, so its type alone is the message. MoveItemsEventArgs is the only payload that collects
 * data after construction, through AddMoveItem.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls.Primitives;
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.GraphicalEditing4;
using Anchor = RalviVik.Jobs.Config.Anchor;
using Zone = RalviVik.Jobs.Config.Zone;

namespace RalviVik.Printer.Configurator.Infrastructure
{
    /// <summary>
    /// The messages the Printer Configurator's views and view models exchange over the MvvmLight
    /// Messenger; each carries what its senders pass and its receivers read.
    /// </summary>
    public class ScrollbarScrolledEventArgs
    {
        /// <summary>
        /// Stores both arguments as given, with no null checks, so a wheel scroll can pass a null
        /// ScrollEventArgs.
        /// </summary>
        public ScrollbarScrolledEventArgs(object sender, ScrollEventArgs scrollEventArgs)
        {
            Sender = sender;
            ScrollEventArgs = scrollEventArgs;
        }

        public object Sender { get; private set; }

        /// <summary>Null when the scroll came from the mouse wheel.</summary>
        public ScrollEventArgs ScrollEventArgs { get; private set; }
    }

    /// <summary>
    /// Public setters: a receiver sees whatever was assigned before the send, and the properties
    /// can still be changed afterwards.
    /// </summary>
    public class FieldExpanderChangedEventArgs
    {
        public object Sender { get; set; }

        public bool IsExpanded { get; set; }
    }

    public class TabSelectedEventArgs
    {
        public object Sender { get; set; }

        /// <summary>
        /// The view model of the editor whose tab sheet changed, read together with
        /// SelectedTabType.
        /// </summary>
        public ModelVM EditorModelVM { get; set; }

        public TabsheetTabType SelectedTabType { get; set; }
    }

    public class ScrollElementIntoViewEventArgs
    {
        /// <summary>
        /// The element is typed as object, so receivers must cast it to whatever the panel
        /// displays.
        /// </summary>
        public ScrollElementIntoViewEventArgs(ElementsPanelVM panelVM, object element)
        {
            PanelVM = panelVM;
            Element = element;
        }

        public ElementsPanelVM PanelVM { get; private set; }

        public object Element { get; private set; }
    }

    public class TreeViewItemsExpandedEventArgs
    {
        /// <summary>
        /// Items is kept as the given sequence and is not copied, so a lazy query is run again each
        /// time a receiver enumerates it.
        /// </summary>
        public TreeViewItemsExpandedEventArgs(object sender, IEnumerable<XmlItemVM> items)
        {
            Sender = sender;
            Items = items;
        }

        public object Sender { get; private set; }

        public IEnumerable<XmlItemVM> Items { get; private set; }
    }

    public class BringItemIntoViewEventArgs
    {
        public BringItemIntoViewEventArgs(object sender, object item)
        {
            Sender = sender;
            Item = item;
        }

        public object Sender { get; private set; }

        public object Item { get; private set; }
    }

    public class XmlTargetItemAddedEventArgs
    {
        /// <summary>
        /// Parent is the node the new item was added under, and Item is the added item; both are
        /// untyped objects.
        /// </summary>
        public XmlTargetItemAddedEventArgs(object sender, object parent, object item)
        {
            Sender = sender;
            Parent = parent;
            Item = item;
        }

        public object Sender { get; private set; }

        public object Parent { get; private set; }

        public object Item { get; private set; }
    }

    public class ImportedDocTypesChangedEventArgs
    {
        /// <summary>
        /// All three collections are kept by reference, so later changes the sender makes to them
        /// show through to receivers that hold the payload.
        /// </summary>
        public ImportedDocTypesChangedEventArgs(object sender, ObservableCollection<string> allCurrentDocTypes,
            ObservableCollection<string> addedDocTypes, ObservableCollection<string> removedDocTypes)
        {
            Sender = sender;
            AllCurrentDocTypes = allCurrentDocTypes;
            AddedDocTypes = addedDocTypes;
            RemovedDocTypes = removedDocTypes;
        }

        public object Sender { get; private set; }

        public ObservableCollection<string> AllCurrentDocTypes { get; private set; }

        public ObservableCollection<string> AddedDocTypes { get; private set; }

        public ObservableCollection<string> RemovedDocTypes { get; private set; }
    }

    public class SampleDocumentSetEventArgs
    {
        public SampleDocumentSetEventArgs(object sender, EditorModel editorModel)
        {
            Sender = sender;
            EditorModel = editorModel;
        }

        public object Sender { get; private set; }

        public EditorModel EditorModel { get; private set; }
    }

    public class MetadataSetEventArgs
    {
        public MetadataSetEventArgs(object sender, XmlMetadata metadata)
        {
            Sender = sender;
            Metadata = metadata;
        }

        public object Sender { get; private set; }

        public XmlMetadata Metadata { get; private set; }
    }

    public class ZoneAnchorChangedEventArgs
    {
        /// <summary>
        /// Carries the anchor type and anchor both before and after the change for one zone on face
        /// FaceIndex, so a receiver can compare or restore the previous pair.
        /// </summary>
        public ZoneAnchorChangedEventArgs(object sender, int faceIndex, Zone zone, AnchorType oldAnchorType, Anchor oldAnchor, AnchorType newAnchorType, Anchor newAnchor)
        {
            Sender = sender;
            FaceIndex = faceIndex;
            Zone = zone;
            OldAnchorType = oldAnchorType;
            OldAnchor = oldAnchor;
            NewAnchorType = newAnchorType;
            NewAnchor = newAnchor;
        }

        public object Sender { get; private set; }

        public int FaceIndex { get; private set; }

        public Zone Zone { get; private set; }

        public AnchorType OldAnchorType { get; private set; }

        public Anchor OldAnchor { get; private set; }

        public AnchorType NewAnchorType { get; private set; }

        public Anchor NewAnchor { get; private set; }
    }

    public class AnchorDeletedEventArgs
    {
        /// <summary>
        /// Names the deleted anchor and the face it was on; the face is given only as an index.
        /// </summary>
        public AnchorDeletedEventArgs(object sender, int faceIndex, Anchor anchor)
        {
            Sender = sender;
            FaceIndex = faceIndex;
            Anchor = anchor;
        }

        public object Sender { get; private set; }

        public int FaceIndex { get; private set; }

        public Anchor Anchor { get; private set; }
    }

    public class ZoneLayoutEditingFinishedEventArgs
    {
        /// <summary>
        /// The only payload here that has no Sender; receivers identify the source through
        /// DataContext alone.
        /// </summary>
        public ZoneLayoutEditingFinishedEventArgs(object dataContext)
        {
            DataContext = dataContext;
        }

        public object DataContext { get; private set; }
    }

    public class ActivityEnabledEventArgs
    {
        /// <summary>
        /// Identifies the activity by its ProcessType and by the ProcessType of the process that
        /// contains it, with no object reference.
        /// </summary>
        public ActivityEnabledEventArgs(ProcessType parentProcessType, ProcessType activityType, bool enabled)
        {
            ParentProcessType = parentProcessType;
            ActivityType = activityType;
            Enabled = enabled;
        }

        public ProcessType ParentProcessType { get; private set; }

        public ProcessType ActivityType { get; private set; }

        public bool Enabled { get; private set; }
    }

    public class TargetSelectedEventArgs
    {
        public TargetSelectedEventArgs(object sender, ValueTargetVM selectedTarget)
        {
            Sender = sender;
            SelectedTarget = selectedTarget;
        }

        public object Sender { get; private set; }

        /// <summary>Null when the selection was cleared.</summary>
        public ValueTargetVM SelectedTarget { get; private set; }
    }

    public class RemoveIndexAssignmentEventArgs
    {
        public RemoveIndexAssignmentEventArgs(object sender, RecognitionField field)
        {
            Sender = sender;
            Field = field;
        }

        public object Sender { get; private set; }

        public RecognitionField Field { get; private set; }
    }

    /// <summary>
    /// Empty on purpose: subscribing to this type is enough to learn that a save happened.
    /// </summary>
    public class ConfigurationSavedEventArgs
    {
    }

    public class ActivateConfigEventArgs
    {
        /// <summary>
        /// Carries the same header view model and flag that ActivateConfigM takes in its
        /// constructor.
        /// </summary>
        public ActivateConfigEventArgs(ConfigHeaderVM headerVM, bool activate)
        {
            HeaderVM = headerVM;
            Activate = activate;
        }

        public ConfigHeaderVM HeaderVM { get; private set; }

        public bool Activate { get; private set; }
    }

    public class ItemSelectionChangedEventArgs
    {
        public ItemSelectionChangedEventArgs(object sender, object item, bool selected)
        {
            Sender = sender;
            Item = item;
            Selected = selected;
        }

        public object Sender { get; private set; }

        public object Item { get; private set; }

        public bool Selected { get; private set; }
    }

    public class MoveItemsEventArgs
    {
        /// <summary>
        /// Created together with the payload, so MoveItems is never null, even when no item was
        /// added.
        /// </summary>
        private List<MoveItem> moveItems = new List<MoveItem>();

        public MoveItemsEventArgs(BulkObservableCollection<ValueTargetVM> itemCollection)
        {
            ItemCollection = itemCollection;
        }

        /// <summary>The collection whose items are moved; receivers compare it with their own.</summary>
        public BulkObservableCollection<ValueTargetVM> ItemCollection { get; private set; }

        /// <summary>
        /// Returns the live list rather than a copy, so callers may add to it directly as well as
        /// through AddMoveItem.
        /// </summary>
        public List<MoveItem> MoveItems
        {
            get { return moveItems; }
        }

        /// <summary>
        /// Appends at the end without checking for duplicates, so receivers get the moves in the
        /// order they were added.
        /// </summary>
        public void AddMoveItem(MoveItem moveItem)
        {
            moveItems.Add(moveItem);
        }
    }

    public class FieldEditorFocusedEventArgs
    {
        public FieldEditorFocusedEventArgs(ValueTargetVM valueTargetVM)
        {
            ValueTargetVM = valueTargetVM;
        }

        /// <summary>Null when the focused editor is not bound to a ValueTargetVM.</summary>
        public ValueTargetVM ValueTargetVM { get; private set; }
    }
}
