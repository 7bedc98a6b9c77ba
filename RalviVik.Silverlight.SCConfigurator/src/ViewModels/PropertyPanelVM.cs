/*
 * Backs the property panel for one selected configurator element, mapping panel fields onto that
 * element's definition. The Element setter swaps the PropertyChanged subscription, picks the smart
 * button presentation from the element's text and re-raises every bound property. The OCR and
 * anchor properties work by index: OCRHeaders rebuilds WrappedOCRHeaders with two special entries
 * in front, and RelativeOCRSettingsForSelectedElement reads that list, so OCRHeaders must be read
 * before it. Anchor indices assume five EmptyElementVM entries at the start of the anchor
 * collection. The four commands turn Enter presses and focus loss into LocateElementRequest or
 * NodeLayoutChangedEvent publications on the shared event aggregator.
 */
namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Input;
    using RalviVik.Desktop.SmartConnect.Common;
    using RalviVik.Silverlight.Common;
    using RalviVik.Silverlight.GraphicalEditing;
    using RalviVik.Silverlight.SCConfigurator.Common.Events;
    using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
    using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;
    using RalviVik.Silverlight.SCConfigurator.Infrastructure;
    using RalviVik.Silverlight.SCConfigurator.Model;
    using RalviVik.WAFServices.DataContracts.Common;
    using RalviVik.WAFServices.DataContracts.OCR;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using Anchor = RalviVik.WAFServices.DataContracts.SmartConnect.Anchor;
    using global::Microsoft.Practices.Prism.Commands;

    /// <summary>
    /// Wraps a list of ZoneVMs
    /// </summary>
    public class PropertyPanelVM : BaseViewModel
    {
        #region private members
        /// <summary>
        /// Rebuilt by WrapOCRHeaders and stays null until OCRHeaders is first read; its positions
        /// are the index values used by RelativeOCRSettingsForSelectedElement.
        /// </summary>
        private BulkObservableCollection<OCRHeaderWrapper> WrappedOCRHeaders { get; set; }

        private SCElementVM m_Element;
        /// <summary>
        /// A copy of the sequence passed to the constructor, used only for name uniqueness checks,
        /// so elements added to the source later are not seen here.
        /// </summary>
        private List<SCElementVM> wrappedElements;
        /// <summary>
        /// Kept by reference rather than copied, so changes the owner makes to the collection show
        /// up in WrappedAnchors and in the anchor index lookups.
        /// </summary>
        private ObservableCollection<SCElementVM> wrappedAnchors;
        private SmartButtonPresentation _smartButtonContents;

        #endregion

        #region Public Properties

        #region Commands

        /// <summary>
        /// Enter key pressed command
        /// </summary>
        public DelegateCommand<KeyEventArgs> SearchStringKeyDown { get; set; }

        /// <summary>
        /// Lost focus on a search string.
        /// </summary>
        public DelegateCommand<System.Windows.RoutedEventArgs> SearchStringLostFocus { get; set; }

        /// <summary>
        /// Enter key pressed command
        /// </summary>
        public DelegateCommand<KeyEventArgs> BoundingBoxPropertyKeyDown { get; set; }

        /// <summary>
        /// Lost focus on a search string.
        /// </summary>
        public DelegateCommand<System.Windows.RoutedEventArgs> BoundingBoxPropertyLostFocus { get; set; }

        #endregion

        /// <summary>
        /// Last search string for which a locate request was sent; lets focus loss skip a request
        /// when the text has not changed since then.
        /// </summary>
        private string currentAnchorText = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="wElements">List of ViewModels that manage ZoneViews</param>
        public PropertyPanelVM(IEnumerable<SCElementVM> wElements, ObservableCollection<SCElementVM> wAnchors, AppViewModel appView)
            : base(appView)
        {
            // new List copies the elements, unlike the anchors below, which share the caller's
            // collection.
            wrappedElements = new List<SCElementVM>(wElements);
            wrappedAnchors = wAnchors;
            this.SearchStringKeyDown = new DelegateCommand<KeyEventArgs>(
                e => this.OnSearchStringKeyDown(e));
            this.SearchStringLostFocus = new DelegateCommand<System.Windows.RoutedEventArgs>(
                e => this.OnSearchStringLostFocus(e));
            this.BoundingBoxPropertyKeyDown = new DelegateCommand<KeyEventArgs>(
                e => this.OnBoundingBoxPropertyKeyDown(e));
            this.BoundingBoxPropertyLostFocus = new DelegateCommand<System.Windows.RoutedEventArgs>(
                e => this.OnBoundingBoxPropertyLostFocus(e));
        }

        #region Event Handling
        /// <summary>
        /// Enter always sends a locate request, even when the search string is unchanged, and
        /// records the string so a following focus loss does not send a second one.
        /// </summary>
        private void OnSearchStringKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (this.Element != null)
                {
                    // Assumes the selected element wraps an Anchor; for any other node the as cast
                    // yields null and reading DefinitionCasted throws.
                    this.currentAnchorText = (this.Element.WrappedNode as Anchor).DefinitionCasted.SearchString;
                }

                this.FireLocateElementRequest();
            }
        }

        /// <summary>
        /// Enter in a bounding box field triggers recognition at once instead of waiting for the
        /// field to lose focus.
        /// </summary>
        private void OnBoundingBoxPropertyKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                this.FireRecognizeElementRequest();
            }
        }

        /// <summary>
        /// With no element selected this falls through to FireLocateElementRequest, which then
        /// returns without publishing anything.
        /// </summary>
        private void OnSearchStringLostFocus(System.Windows.RoutedEventArgs e)
        {
            if (this.Element != null)
            {
                var sString = (this.Element.WrappedNode as Anchor).DefinitionCasted.SearchString;
                // Example: the user types "Invoice", presses Enter (locate sent, stored
                // "Invoice"), then tabs away; the strings match, so no second request goes out.
                if (this.currentAnchorText == sString)
                {
                    return;
                }

                this.currentAnchorText = sString;
            }

            FireLocateElementRequest();
        }

        private void OnBoundingBoxPropertyLostFocus(System.Windows.RoutedEventArgs e)
        {
            FireRecognizeElementRequest();
        }

        /// <summary>
        /// Publishes the selected anchor together with its definition so that subscribers can
        /// search for it; does nothing without a selection.
        /// </summary>
        private void FireLocateElementRequest()
        {
            if (this.Element == null)
            {
                return;
            }

            // For an element whose node is not an Anchor, Element becomes null while Definition is
            // still set.
            var args = new ElementEventArgs
            {
                Element = this.Element.WrappedNode as Anchor,
                Definition = this.Element.ElementDefinition
            };

            EventService.Aggregator.GetEvent<LocateElementRequest>().Publish(args);
        }

        /// <summary>
        /// Only item and list zones are re-recognized; selecting any other element type makes
        /// bounding box edits publish nothing.
        /// </summary>
        private void FireRecognizeElementRequest()
        {
            if (this.Element is ItemZoneVM || this.Element is ListZoneVM)
            {
                // Reports a layout change from an all-zero old rectangle to the element's current
                // bounds, so subscribers see the full current geometry as new.
                EventService.Aggregator.GetEvent<NodeLayoutChangedEvent>().Publish(new NodeLayoutChangedEventArgs(this.Element, 0, 0, 0, 0, this.Element.Left, this.Element.Top, this.Element.Width, this.Element.Height));
            }
        }
        #endregion

        /// <summary>
        /// Linear scan over every wrapped element; returns false only when another element with a
        /// different Guid already uses the name.
        /// </summary>
        private bool ElementNameIsUnique(string name, Guid guid)
        {
            foreach (SCElementVM element in this.wrappedElements)
            {
                // Comparing Guids lets an element keep its own name, so setting an unchanged name
                // does not count as a clash.
                if (element.ElementDefinition.Name == name && element.ElementDefinition.Guid != guid)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Raise the EventHandler on all UI properties
        /// </summary>
        private void RaiseAllUIEvents()
        {
            // Each name matches a public property below, so bindings re-read everything after the
            // selected element changes.
            this.OnPropertyChanged("Element");
            this.OnPropertyChanged("AssignedFields");
            this.OnPropertyChanged("RelativeOCRSettingsForSelectedElement");
            this.OnPropertyChanged("RelativeAnchorForSelectedElement");
            this.OnPropertyChanged("SelectedElementName");
            this.OnPropertyChanged("SelectedTechnology");
            this.OnPropertyChanged("SmartButtonContents");
            this.OnPropertyChanged("IstxtCaptionEnabled");
            this.OnPropertyChanged("IscbxIconEnabled");
        }

        /// <summary>
        /// Lets code outside this class force a named binding to refresh.
        /// </summary>
        internal void RaiseNotifyEvent(string property)
        {
            OnPropertyChanged(property);
        }

        /// <summary>
        /// Creates an OCR header wrapper for each available ocr setting.
        /// </summary>
        private void WrapOCRHeaders()
        {
            // The same collection instance is kept and cleared rather than replaced, so a view
            // already bound to it sees the new contents.
            if (this.WrappedOCRHeaders == null)
            {
                this.WrappedOCRHeaders = new BulkObservableCollection<OCRHeaderWrapper>();
            }

            // The list is built again on every call, so it follows whatever the model currently
            // holds.
            this.WrappedOCRHeaders.Clear();

            // With no headers in the model the list still gets the two special entries below.
            if (this.Model.OCRHeaders != null)
            {
                foreach (OCRConfigHeader ocrHeader in this.Model.OCRHeaders)
                {
                    this.WrappedOCRHeaders.Add(new OCRHeaderWrapper
                    {
                        OCRHeader = ocrHeader,
                        ComboBoxItemType = OCRComboBoxItemType.ValidItem
                    });
                }
            }

            // special OCR header wrapper to split a list in valid items and special items
            this.WrappedOCRHeaders.Insert(
                0,
                new OCRHeaderWrapper
                {
                    OCRHeader =
                        new OCRConfigHeader
                        {
                            Guid = Guid.Empty,
                            Name = "-Splitter-",
                            OrganizationGuid = Guid.Empty,
                            ProviderGuid = Guid.Empty
                        },
                    ComboBoxItemType = OCRComboBoxItemType.Splitter
                });

            // special OCR header wrapper for the nulloption.
            this.WrappedOCRHeaders.Insert(
                0, 
                new OCRHeaderWrapper
                    {
                        OCRHeader =
                            new OCRConfigHeader
                                {
                                    Guid = Guid.Empty,
                                    Name =
                                        App.Instance.SCC.LanguageHandler
                                        .GetLocalizedString("Configurator_ConfigurePage_OCRComboBoxEmptyItem"),
                                    OrganizationGuid = Guid.Empty,
                                    ProviderGuid = Guid.Empty
                                },
                        ComboBoxItemType = OCRComboBoxItemType.NoOCRItem
                    });
        }

        public ObservableCollection<SCElementVM> WrappedAnchors
        {
            get { return this.wrappedAnchors; }
        }

        /// <summary>
        /// The setter throws a localized ArgumentException on a duplicate name, which a binding
        /// with exception validation can show to the user; with no selection the value is dropped.
        /// </summary>
        public string SelectedElementName
        {
            get
            {
                return this.Element != null ? this.Element.Name : string.Empty;
            }

            set
            {
                if (this.Element != null)
                {
                    if (!ElementNameIsUnique(value, this.Element.ElementDefinition.Guid))
                    {
                        throw new System.ArgumentException(App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PropertyPanel_ErrorMessages_NameNotUniqe"));
                    }

                    this.Element.Name = value;
                    this.OnPropertyChanged("SelectedElementName");
                }
            }
        }

        /// <summary>
        /// OCR settings are disabled only when an element is selected and its technology value is
        /// 1; with no selection they stay enabled.
        /// </summary>
        public bool OCRSettingsEnabled
        {
            get
            {
                if (this.Element != null && this.Element.SelectedTechnology == 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public int SelectedTechnology
        {
            get
            {
                return this.Element != null ? this.Element.SelectedTechnology : 0;
            }

            set
            {
                if (this.Element != null)
                {
                    this.Element.SelectedTechnology = value;
                }

                // Raised even when no element is selected, because OCRSettingsEnabled is derived
                // from this value.
                this.OnPropertyChanged("OCRSettingsEnabled");
            }
        }

        /// <summary>
        /// Every read rebuilds the list; the resulting order is the no-OCR item at 0, the splitter
        /// at 1, then model headers from 2.
        /// </summary>
        public BulkObservableCollection<OCRHeaderWrapper> OCRHeaders
        {
            get
            {
                WrapOCRHeaders();

                return this.WrappedOCRHeaders;
            }
        }

        /// <summary>
        /// Index into WrappedAnchors for the selected zone's anchor, or -1 when nothing matches or
        /// the selection is not a zone.
        /// </summary>
        public int RelativeAnchorForSelectedElement
        {
            get
            {
                if (this.Element != null && this.Element is ZoneVM)
                {
                    SourceZoneDef zd = this.Element.ElementDefinition as SourceZoneDef;
                    ObservableCollection<SCElementVM> anchors = this.wrappedAnchors;
                    // Built-in anchor types sit at indices 0 to 4, each an EmptyElementVM holding
                    // its AType; custom anchors follow from index 5 and are matched by definition
                    // Guid.
                    if (zd.AnchorType != AnchorType.Custom)
                    {
                        // Casts each of the first five entries directly, so the anchor collection
                        // must hold at least five EmptyElementVM items at the front.
                        for (int i = 0; i < 5; i++)
                        {
                            if (((EmptyElementVM)anchors[i]).AType == zd.AnchorType)
                            {
                                return i;
                            }
                        }
                    }
                    else
                    {
                        // we start searching at a specific index range to ignore the empty elements
                        for (int i = 5; i < anchors.Count; i++)
                        {
                            // Example: with five built-in entries followed by custom anchors A and
                            // B, a zone anchored to B returns index 6.
                            if (anchors[i].ElementDefinition.Guid == zd.AnchorDefGuid)
                            {
                                return i;
                            }
                        }
                    }
                }

                return -1;
            }

            set
            {
                if (this.Element != null && this.Element is ZoneVM)
                {
                    SourceZoneDef zd = this.Element.ElementDefinition as SourceZoneDef;
                    // A negative value, such as the -1 a ComboBox sends when it clears its
                    // selection, leaves the zone unchanged.
                    if (zd != null && value >= 0)
                    {
                        SCElementVM sourceElement = this.wrappedAnchors[value];

                        // Layout limits are released before the anchor fields change and set again
                        // afterwards, so no limits stay in force while the anchor is switched.
                        this.Element.ReleaseLayoutLimits();

                        // set the anchorDef guid - is empty for empty anchors
                        zd.AnchorDefGuid = (sourceElement is EmptyElementVM) ? Guid.Empty : sourceElement.ElementDefinition.Guid;

                        // set the relativeelement (Anchor) on the ZoneDef
                        ((Zone)this.Element.WrappedNode).RelativeElement = zd.AnchorDefGuid != Guid.Empty ? sourceElement.WrappedNode as Anchor : null;

                        // set the anchortype on the sourceZoneDef
                        zd.AnchorType = (sourceElement is EmptyElementVM) ? ((EmptyElementVM)sourceElement).AType : AnchorType.Custom;
                        // Layout properties are raised once all three anchor fields are
                        // consistent, and only then are the limits applied again.
                        this.Element.RaiseLayoutPropertiesChanged();
                        this.Element.SetLayoutLimits();
                    }
                }
            }
        }

        /// <summary>
        /// Index into the OCR header list for the selected element's OCR settings Guid, or -1;
        /// zones and anchors keep that Guid on different definition types.
        /// </summary>
        public int RelativeOCRSettingsForSelectedElement
        {
            get
            {
                if (this.Element != null)
                {
                    if (this.Element.ElementDefinition is ZoneDef)
                    {
                        // if the element is a zone we need to look at the ocr setting in the Zonedef
                        ZoneDef zone = (ZoneDef)this.Element.ElementDefinition;

                        // Both special entries carry Guid.Empty, so an element with no OCR
                        // settings matches the no-OCR item at index 0 first. Example: with model
                        // headers X and Y, a zone set to Y returns 3.
                        for (int i = 0; i < this.WrappedOCRHeaders.Count; i++)
                        {
                            if (this.WrappedOCRHeaders[i].OCRHeader.Guid == zone.OCRSettingsGuid)
                            {
                                return i;
                            }
                        }
                    }
                    else if (this.Element.ElementDefinition is AnchorDef)
                    {
                        // if it's an anchor we need to look at the anchorDef
                        AnchorDef anchor = (AnchorDef)this.Element.ElementDefinition;

                        for (int i = 0; i < this.WrappedOCRHeaders.Count; i++)
                        {
                            if (this.WrappedOCRHeaders[i].OCRHeader.Guid == anchor.OCRSettingsGuid)
                            {
                                return i;
                            }
                        }
                    }
                }

                // Also returned when the Guid names a header that the model no longer lists.
                return -1;
            }

            set
            {
                if (this.Element != null)
                {
                    // Out-of-range values, including -1, are ignored in both branches so that a
                    // cleared selection cannot wipe the stored Guid.
                    int count = this.WrappedOCRHeaders.Count;

                    if (this.Element.ElementDefinition is ZoneDef)
                    {
                        // if zone we need to set the ocr setting in the zone
                        ZoneDef zone = this.Element.ElementDefinition as ZoneDef;

                        // Picking the splitter at index 1 stores Guid.Empty, the same value as the
                        // no-OCR item.
                        if (zone != null && value >= 0 && value < count)
                        {
                            // set the selected guid
                            ((ZoneDef)this.Element.ElementDefinition).OCRSettingsGuid = this.WrappedOCRHeaders[value].OCRHeader.Guid;
                        }
                    }
                    else if (this.Element.ElementDefinition is AnchorDef)
                    {
                        // if anchor we need to set it in the anchordef
                        AnchorDef anchor = this.Element.ElementDefinition as AnchorDef;

                        if (anchor != null && value >= 0 && value < count)
                        {
                            // set the selected guid
                            ((AnchorDef)this.Element.ElementDefinition).OCRSettingsGuid = this.WrappedOCRHeaders[value].OCRHeader.Guid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The element, whose properties are displayed
        /// </summary>
        public SCElementVM Element
        {
            get
            {
                return this.m_Element;
            }

            set
            {
                // The handler is detached from the previous element first, so it stops relaying
                // name changes into this panel.
                if (this.m_Element != null)
                {
                    this.m_Element.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.m_Element_PropertyChanged);
                }

                this.m_Element = value;

                if (this.m_Element != null)
                {
                    this.m_Element.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.m_Element_PropertyChanged);
                    // Empty or null text shows the icon, otherwise the caption; the setter also
                    // raises the two enabled flags.
                    if (string.IsNullOrEmpty(m_Element.Text))
                    {
                        this.SmartButtonContents = SmartButtonPresentation.UseIcon;
                    }
                    else
                    {
                        this.SmartButtonContents = SmartButtonPresentation.UseText;
                    }                    
                }

                // Raised after the subscription and presentation are in place, so bindings read
                // the new element's values.
                this.RaiseAllUIEvents();
            }
        }

        /// <summary>
        ///The presentation state of the SmartButton in lightboxes
        /// </summary>
        public SmartButtonPresentation SmartButtonContents
        {
            get
            {
                return this._smartButtonContents;
            }

            set
            {
                // Raised along with the two enabled flags because both are computed from this
                // value.
                this._smartButtonContents = value;
                OnPropertyChanged("SmartButtonContents");
                OnPropertyChanged("IstxtCaptionEnabled");
                OnPropertyChanged("IscbxIconEnabled");
            }
        }


        /// <summary>
        /// Is the CaptionTextBox enabled?
        /// </summary>
        public bool IstxtCaptionEnabled
        {
            get
            {
                // The caption box and the icon list are mutually exclusive; which one is enabled
                // follows the presentation value.
                return (_smartButtonContents == SmartButtonPresentation.UseText);
            }
        }

        /// <summary>
        /// Is the icon ComboBox enabled?
        /// </summary>
        public bool IscbxIconEnabled
        {
            get
            {
                return (_smartButtonContents == SmartButtonPresentation.UseIcon);
            }
        }

        /// <summary>
        /// Relays a rename made on the element itself so the name box updates; other property
        /// changes are ignored.
        /// </summary>
        private void m_Element_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Name")) 
            this.OnPropertyChanged("SelectedElementName");
        }

        /// <summary>
        /// The AssignedField of the element in the view.
        /// </summary>
        public ObservableCollection<RecognitionField> AssignedFields
        {
            // Builds a new collection on every read; anything that is not a ZoneVM gets a single
            // "-" entry.
            get
            {
                return this.Element is ZoneVM 
                    ? GetAssignedFields(this.Element.ElementDefinition.Guid, this.Model) 
                    : new ObservableCollection<RecognitionField> { new RecognitionField { DBFieldName = "-" } };
            }
        }

        /// <summary>
        /// Finds the target fields fed by the given zone definition, with a single "-" entry
        /// standing for no assignment.
        /// </summary>
        public static ObservableCollection<RecognitionField> GetAssignedFields(Guid defGuid, ISCModelProvider Model)
        {
            // if the recognition configuration isn't null, the element may be assigned to a field        
            ObservableCollection<RecognitionField> result = null;
            if (Model.CurrentConfiguration != null)
            {
                // For each field with value targets, flattens the sources of all incoming
                // connections, keeps those that are ZoneSource, and keeps the field if any of them
                // carries the given ZoneDefGuid.
                result = Model.CurrentConfiguration.Header.Target.Fields
                    .Select(field => new { field, valueTargets = field.ValueTargets })
                    .Where(a => a.valueTargets != null)
                    .Select(a => new { a, incomingZoneSources = a.valueTargets.SelectMany(x => x.IncomingConnection).Select(connection => connection.Source).OfType<ZoneSource>() })
                    .Where(a => a.incomingZoneSources.FirstOrDefault(zoneSource => zoneSource.ZoneDefGuid == defGuid) != null)
                    .Select(a => a.a.field)
                    .ToObservableCollection();
            }

            // Covers the case where no configuration is loaded and the query never ran.
            if (result == null)
            {
                result = new ObservableCollection<RecognitionField>();
            }

            // Add "-" if the list is empty. That is, to let the user know that it's not assigned.
            if (result.Count == 0)
            {
                // The placeholder is a new RecognitionField that holds only the display name "-".
                result.Add(new RecognitionField { DBFieldName = "-" });
            }

            return result;
        }
        #endregion
    }
}
