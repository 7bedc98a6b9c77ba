/*
 * Wraps an anchor definition (search strategy, search string, name) and its anchor config element
 * (text, bounding box) as bindable properties for the graphical editor. The search scope is not
 * stored in a field; it is read from the runtime type of Definition.SearchStrategy, either
 * SearchOnPage or SearchInDocument. The page order, reading direction and hint getters dispatch on
 * that scope and cast the strategy to match. The setters for scope, page order, reading direction
 * and search string broadcast an AnchorPropertyChangedArgs through the default Messenger. The
 * 1-based PageIndex inherited from ElementBaseM reads the CountedState override, so the strategy's
 * page order decides which page number the user sees.
 */
using System;
using System.Linq;
using RalviVik.Jobs.Config;
using RalviVik.Silverlight.GraphicalEditing4;
using System.Windows.Controls;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.WAFServices.DataContracts.Common;
using Anchor = RalviVik.Jobs.Config.Anchor;

namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
    public class AnchorElementM : ElementBaseM, IPCElementModel<AnchorDef, Anchor>
    {
        /// <summary>
        /// Node has a private setter, so this constructor is the only place it is assigned;
        /// Definition and CfgElement can be replaced later through their public setters.
        /// </summary>
        public AnchorElementM(AnchorDef def, Anchor anchor, NodeVM node)
        {
            Definition = def;
            CfgElement = anchor;
            Node = node;
        }

        /// <summary>
        /// Lists the properties computed from Definition and CfgElement, so bindings reread them
        /// after the wrapped objects change.
        /// </summary>
        public override void RaiseAllPropertiesChanged()
        {
            RaisePropertyChanged("SearchScope");
            RaisePropertyChanged("CountedState");
            RaisePropertyChanged("ReadDirection");
            RaisePropertyChanged("AnchorText");
            RaisePropertyChanged("BoundingBox");
            RaisePropertyChanged("Name");
            RaisePropertyChanged("CountedFromEndHintVisibility");
        }

        #region properties

        /// <summary>
        /// The scope is derived from the strategy's runtime type, so assigning a new strategy
        /// object is how the scope changes.
        /// </summary>
        public SearchScopeType SearchScope
        {
            get
            {
                // SearchOnPage == Page
                if (Definition != null && Definition.SearchStrategy is SearchOnPage)
                {
                    return SearchScopeType.Page;
                }
                else if (Definition != null && Definition.SearchStrategy is SearchInDocument)
                {
                    return SearchScopeType.Document;
                }

                // Reached when there is no definition or the strategy is null or of another type.
                return SearchScopeType.None;

            }
            set
            {
                // Without a definition the setter changes nothing and sends no message.
                if (Definition == null)
                    return;

                switch (value)
                {
                    case SearchScopeType.Document:
                        // doument scope
                        var page = Definition.SearchStrategy as SearchOnPage;
                        // An existing document strategy is kept as it is, with its direction, but
                        // the message below is still sent.
                        if (Definition.SearchStrategy is SearchInDocument)
                            break;

                        // When the current strategy is not SearchOnPage, the new strategy keeps
                        // the direction created by the factory.
                        var docScope = SearchInDocumentFactory.Create();
                        // Copying the direction object carries the page order and reading
                        // direction over from the page strategy.
                        if (page != null)
                            docScope.Direction = page.Direction;

                        Definition.SearchStrategy = docScope;
                        break;
                    case SearchScopeType.Page:
                        // single page scope
                        var document = Definition.SearchStrategy as SearchInDocument;
                        // An existing page strategy keeps its PageNumber unchanged.
                        if (Definition.SearchStrategy is SearchOnPage)
                            break;

                        var pageScope = SearchOnPageFactory.Create();
                        if (document != null)
                            pageScope.Direction = document.Direction;

                        // Turns the 0-based CurrentPageIndex into a 1-based number counted in the
                        // strategy's order, matching ElementBaseM.PageIndex: with CurrentPageIndex
                        // 2 and TotalPageCount 10, FromStart gives 3 and FromEnd gives 10 - 2 = 8.
                        if (pageScope.Direction.PageOrder == PageOrderType.FromStart)
                        {
                            pageScope.PageNumber = CurrentPageIndex + 1;
                        }
                        else
                        {
                            // Both values are uint, so this needs CurrentPageIndex below
                            // TotalPageCount to give a page in range.
                            pageScope.PageNumber = TotalPageCount - CurrentPageIndex;
                        }

                        Definition.SearchStrategy = pageScope;
                        break;
                    // None or any other value leaves the strategy untouched, yet the message is
                    // still sent with that value.
                    default:
                        break;
                }

                /// Here we initiate an event in the graphical editor page to check if PageIndex should be set independent 
                Messenger.Default.Send(new AnchorPropertyChangedArgs() { Sender = this, ID = DefGuid, Anchor = CfgElement, NewProperty = value,  PageIndex = CurrentPageIndex, ChangedProperty = PropertyType.SearchScope });
            }
        }

        /// <summary>
        /// Overrides the base default so that PageIndex follows the page order stored in the
        /// current search strategy.
        /// </summary>
        public override PageOrderType CountedState
        {
            get
            {
                if (Definition != null)
                {
                    switch (SearchScope)
                    {
                        case SearchScopeType.Page:
                            // The cast matches because SearchScope reports Page only when the
                            // strategy is a SearchOnPage.
                            return ((SearchOnPage)Definition.SearchStrategy).Direction.PageOrder;
                        case SearchScopeType.Document:
                            return ((SearchInDocument)Definition.SearchStrategy).Direction.PageOrder;
                        default:
                            break;
                    }
                }

                // Returned when there is no definition or the scope is None.
                return PageOrderType.FromStart;
            }
            set
            {
                if (Definition == null)
                    return;

                switch (SearchScope)
                {
                    // The page order is set first, so PageIndex already counts in the new order
                    // when it is copied into PageNumber: CurrentPageIndex 2 with TotalPageCount 10
                    // switched to FromEnd stores 8.
                    case SearchScopeType.Page:
                        ((SearchOnPage)Definition.SearchStrategy).Direction.PageOrder = value;
                        ((SearchOnPage)Definition.SearchStrategy).PageNumber = this.PageIndex;
			
                        break;
                    // A document strategy has no page number, so only its order changes.
                    case SearchScopeType.Document:
                        ((SearchInDocument)Definition.SearchStrategy).Direction.PageOrder = value;
                        break;
                    // With scope None nothing is stored, but the message and the PageIndex
                    // notification below still go out.
                    default:
                        break;
                }

                // initiate an event in the graphical editor page to check if PageIndex should be set independent 
                Messenger.Default.Send(new AnchorPropertyChangedArgs() { Sender = this, ID = DefGuid, Anchor = CfgElement, NewProperty = value, PageIndex = CurrentPageIndex, ChangedProperty = PropertyType.PageOrder });

                // this notifies the UI that it has to update the binding of PageIndex
                RaisePropertyChanged(PageIndexPropertyName);
            }
        }

        /// <summary>
        /// Uses the same scope dispatch as CountedState; the page number is not involved here.
        /// </summary>
        public ReadingDirectionType ReadDirection
        {
            get
            {
                if (Definition != null)
                {
                    switch (SearchScope)
                    {
                        case SearchScopeType.Page:
                            return ((SearchOnPage)Definition.SearchStrategy).Direction.ReadingDirection;
                        case SearchScopeType.Document:
                            return ((SearchInDocument)Definition.SearchStrategy).Direction.ReadingDirection;
                        default:
                            break;
                    }
                }

                // Returned when there is no definition or the scope is None.
                return ReadingDirectionType.LeftRight;
            }
            set
            {
                if (Definition == null)
                    return;

                switch (SearchScope)
                {
                    case SearchScopeType.Page:
                        ((SearchOnPage)Definition.SearchStrategy).Direction.ReadingDirection = value;
                        break;
                    case SearchScopeType.Document:
                        ((SearchInDocument)Definition.SearchStrategy).Direction.ReadingDirection = value;
                        break;
                    default:
                        break;
                }

                // Sent even when scope None meant nothing was stored.
                Messenger.Default.Send(new AnchorPropertyChangedArgs() { Sender = this, ID = DefGuid, Anchor = CfgElement, NewProperty = value, PageIndex = CurrentPageIndex, ChangedProperty = PropertyType.ReadDirection });
            }
        }

        /// <summary>
        /// Gets the CountedFromEndHintVisibility property. Visible when the pages 
        /// are counted from the end.
        /// </summary>
        public Visibility CountedFromEndHintVisibility
        {
            // Stays Collapsed when there is no definition or the scope is None.
            get
            {
                Visibility result = Visibility.Collapsed;

                if (Definition != null)
                {
                    switch (SearchScope)
                    {
                        case SearchScopeType.Page:
                            if (((SearchOnPage)Definition.SearchStrategy).Direction.PageOrder == PageOrderType.FromEnd)
                                result = Visibility.Visible;
                            break;
                        case SearchScopeType.Document:
                            if (((SearchInDocument)Definition.SearchStrategy).Direction.PageOrder == PageOrderType.FromEnd)
                                result = Visibility.Visible;
                            break;
                        default:
                            break;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Every property in this class checks these two for null before use, returning defaults or
        /// doing nothing.
        /// </summary>
        public AnchorDef Definition { get; set; }
        public Anchor CfgElement { get; set; }

        public NodeVM Node { get; private set; }

        #region helper - definitions
        /// <summary>
        /// Guid.Empty when no definition is set; each message in this class sends this value as its
        /// ID.
        /// </summary>
        public System.Guid DefGuid
        {
            get
            {
                if (Definition != null)
                    return Definition.Guid;

                return Guid.Empty;
            }
        }
        #endregion

        #region helper -- config

        /// <summary>
        /// Reads the config element's text, which is separate from AnchorText on the definition;
        /// unlike AnchorText its setter only raises a notification and sends no message.
        /// </summary>
        public string Text
        {
            get
            {
                if (CfgElement != null)
                    return CfgElement.Text;

                return "";
            }
            set
            {
                if (CfgElement != null)
                {
                    CfgElement.Text = value;
                    RaisePropertyChanged("Text");
                }
            }
        }

        #endregion

        #region helper -- definitions

        /// <summary>
        /// Gets or sets the AnchorText property.  
        /// </summary>
        public string AnchorText
        {
            get
            {
                if (Definition != null)
                    return Definition.SearchString;

                return "";
            }
            set
            {
                if (Definition != null)
                {
                    Definition.SearchString = value;
                    // Sent only when a definition exists, tagged PropertyType.Text, with the new
                    // search string as NewProperty.
                    Messenger.Default.Send(new AnchorPropertyChangedArgs() { Sender = this, ID = DefGuid, Anchor = CfgElement, NewProperty = value,  PageIndex = CurrentPageIndex, ChangedProperty = PropertyType.Text});
                }
            }
        }

        /// <summary>
        /// The unit comes from the locale, so BoundingBox values and the abbreviation follow it.
        /// </summary>
        public LengthUnit Unit
        {
            get { return LengthUnitConvertor.GetLocaleUnit(); }
        }

        public string UnitAbbreviation
        {
            get { return LengthUnitConvertor.GetAbbreviation(Unit); }
        }

        public string LayoutCategoryText
        {
            // Appends the unit abbreviation in parentheses to the localized caption.
            get { return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtAnchorPosition") + " (" + UnitAbbreviation + ")"; }
        }

        public MeasuredRectangle BoundingBox
        {
            get
            {
                if (CfgElement != null)
                {
                    MeasuredRectangle result = new MeasuredRectangle();
                    // Each edge is converted from pixels to the locale unit, with 150d passed as
                    // the third argument, then rounded to two decimals.
                    result.Top = Math.Round(LengthUnitConvertor.ConvertFromPix(Unit, CfgElement.BoundingBox.Top, 150d), 2);
                    result.Left = Math.Round(LengthUnitConvertor.ConvertFromPix(Unit, CfgElement.BoundingBox.Left, 150d), 2);
                    result.Height = Math.Round(LengthUnitConvertor.ConvertFromPix(Unit, CfgElement.BoundingBox.Height, 150d), 2);
                    result.Width = Math.Round(LengthUnitConvertor.ConvertFromPix(Unit, CfgElement.BoundingBox.Width, 150d), 2);
                    return result;
                }

                // A new rectangle is built on every read and there is no setter, so edits to the
                // returned object are not written back to CfgElement.
                return new MeasuredRectangle();
            }
        }

        /// <summary>
        /// Gets or sets the Name property.  
        /// </summary>
        public string Name
        {
            get
            {
                if (Definition != null)
                    return Definition.Name;

                return "";
            }
            // Only raises a notification; no message is sent for a name change.
            set
            {
                if (Definition != null)
                {
                    Definition.Name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Payload sent through Messenger.Default by the AnchorElementM setters. NewProperty holds a
    /// SearchScopeType, PageOrderType, ReadingDirectionType or string depending on ChangedProperty,
    /// and PageIndex carries the 0-based CurrentPageIndex, not the 1-based PageIndex.
    /// </summary>
    public class AnchorPropertyChangedArgs
    {
        /// <summary>
        /// The object who initiates the changes
        /// </summary>
        public object Sender { get; set; }

        /// <summary>
        /// The ID of the anchor definition
        /// </summary>
        public System.Guid ID { get; set; }

        /// <summary>
        /// The current page index of the annotation on which the anchor lies on
        /// </summary>
        public uint PageIndex { get; set; }

        /// <summary>
        /// Property that has to be changed on annotations that are not PageIndex (1)
        /// </summary>
        public object NewProperty { get; set; }

        /// <summary>
        /// Helper to identify the changed property
        /// </summary>
        public PropertyType ChangedProperty { get; set; }

        /// <summary>
        /// The config element that has to be changed on annotations that are notPageIndex (1)
        /// </summary>
        public Anchor Anchor { get; set; }
    }

}
