using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Helpers;
using RalviVik.Printer.Configurator.Wrappers;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.WAFServices.DataContracts.Common;
using XmlItem = RalviVik.Jobs.Config.Item;

namespace RalviVik.Printer.Configurator.ViewModel
{
    /// <summary>
    /// Tree-view item for an XML output item that also carries the connection list of its target.
    /// It passes -1 for the digit count and the maximum length.
    /// </summary>
    public abstract class ItemVM : ConnectionsBaseVM
    {
        #region MVM

        public const string IsExpandedPropertyName = "IsExpanded";
        public const string IconForegroundPropertyName = "IconForeground";

        #region VM members

        private XmlItem wrappedItem;
        private ItemGroupVM parentGroup;
        private bool isSelected = false;
        private bool isTreeViewItemExpanded = false;

        #endregion

        #region Abstract members

        /// <summary>
        /// The caption that will be shown in the Tree view.
        /// </summary>
        public abstract string Caption
        {
            get;
        }

        public abstract FontWeight CaptionFontWeight
        {
            get;
        }

        public abstract string FontIcon
        {
            get;
        }

        public abstract Visibility FontIconVisibility
        {
            get;
        }

        #endregion

        #region Constructors

        public ItemVM(XmlItem item, ItemGroupVM parent, RecognizeActConfig recActCfg, 
            ObservableCollection<Connection> connections, DWFieldType type, string itemName)
            : base(connections, type, itemName, -1, -1, recActCfg)
        {
            wrappedItem = item;
            parentGroup = parent;

            AddItemCommand = new RelayCommand(OnAddItem);
            DeleteItemCommand = new RelayCommand(OnDeleteItem);
        }

        #endregion

        #region Commands & Acceptance

        public RelayCommand AddItemCommand { get; set; }

        public RelayCommand DeleteItemCommand { get; set; }
                
        #endregion

        #endregion

        #region VM Functions

        /// <summary>
        /// Raises Propertychanged() for all public properties that are relevant to be able to change the UI.
        /// </summary>
        public void RaiseAllPropertiesChanged()
        {
            RaisePropertyChanged("Caption");
            RaisePropertyChanged("DeleteItemButtonVisibility");
            RaisePropertyChanged("AddItemButtonVisibility");
        }

        #endregion
        
        /// <summary>
        /// Gets the element that is wrapped by the ElementGroup Visual Model Class. Do NOT use .ElementNode here.
        /// </summary>
        public XmlItem WrappedItem
        {
            get
            {
                return wrappedItem;
            }
        }
        
        /// <summary>
        /// Gets the XmlElement Visual model, in which this is element is currently part of. Can be null, but should not.
        /// </summary>
        public ItemGroupVM ParentGroup
        {
            get
            {
                return parentGroup;
            }
        }

        // for ObservableCollection drag and drop operations.
        public int RowIndex
        {
            get
            {
                int index = -1;
                if (ParentGroup != null)
                {
                    // Returns -1 when there is no parent group or the item is not in the parent's
                    // ChildItems.
                    index = ParentGroup.ChildItems.IndexOf(this);
                }
                return index;
            }
        }

        /// <summary>
        /// Might be the element name, or node name. Should be name of element or node, that will be edited.
        /// </summary>
        public string EditorOptions
        {
            get { return WrappedItem.EditorOptions; }
        }
        
        public virtual bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                if (value != this.isSelected)
                {
                    this.isSelected = value;
                    this.RaisePropertyChanged("IsSelected");
                    this.RaisePropertyChanged(IconForegroundPropertyName);

                    Messenger.Default.Send(new Infrastructure.ItemSelectionChangedEventArgs(this, this, value));
                }
            }
        }

        public virtual bool CanBeSelected
        {
            get
            {
                // Only items that can expand, meaning groups, can be selected.
                return ExpandIconVisibility == Visibility.Visible;
            }
        }
                
        /// <summary>
        /// If true, it is a selectable group, that can hold items.
        /// </summary>
        public virtual bool CanExpand
        {
            get { return false; }
        }
        
        /// <summary>
        /// If visible, shows a Expandable + button at current treeview item position to expand item.
        /// </summary>
        public virtual Visibility ExpandIconVisibility
        {
            get
            {
                if (CanExpand)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// If true, the expandable + Button for collapsing subtrees is set to the collapse state (-button).
        /// </summary>
        public virtual bool IsTreeViewItemExpanded
        {
            get
            {
                return isTreeViewItemExpanded;
            }
            set
            {
                if (value != isTreeViewItemExpanded)
                {
                    isTreeViewItemExpanded = value;
                    RaisePropertyChanged("IsTreeViewItemExpanded");

                    // An empty list is always sent; receivers learn only which item was expanded
                    // or collapsed.
                    List<XmlItemVM> items = new List<XmlItemVM>();

                    Messenger.Default.Send(new Infrastructure.TreeViewItemsExpandedEventArgs(this, items));
                }
            }
        }

        /// <summary>
        /// Used for item groups, must be overwritten to be useful in ElementGroupVM derived class.
        /// </summary>
        public virtual bool IsExpanded
        {
            // Always false here, which hides the base class IsExpanded for ItemVM references.
            // IconForeground reads this version or an override of it.
            get { return false; }
            set { }
        }

        public virtual Brush IconForeground
        {
            get
            {
                if (IsExpanded)
                {
                    return new SolidColorBrush(Colors.White);
                }
                else
                {
                    return new SolidColorBrush(Constants.FontDarkGray);
                }
            }
        }

        public virtual string FontIconTooltip
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The font icon to the left from the XmlItem.
        /// </summary>
        public virtual string GroupFontIcon
        {
            get { return string.Empty; }
        }
        
        /// <summary>
        /// The visiblity, wheather to show the font icon to the left from the XmlItem.
        /// </summary>
        public virtual Visibility GroupFontIconVisibility
        {
            get { return Visibility.Collapsed; }
        }
        
        /// <summary>
        /// The tooltip hint string for the page icon.
        /// </summary>
        public virtual string GroupFontIconTooltip
        {
            get { return string.Empty; }
        }
                
        /// <summary>
        /// Shows the 123 symbol in the xml editor view.
        /// </summary>
        public virtual Visibility NumericIconVisibility
        {
            get { return Visibility.Collapsed; }
        }

        public virtual Visibility DeleteItemButtonVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
        }

        public string DeleteItemTooltip
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_XmlGenerationPage_DeleteXmlItemTooltip");
            }
        }

        protected virtual void OnDeleteItem()
        {

        }
        
        public virtual Visibility AddItemButtonVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
        }

        public string AddItemTooltip
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_XmlGenerationPage_AddXmlItemTooltip");
            }
        }

        public virtual Visibility ConnectionTargetVisibility
        {
            get
            {
                return Visibility.Visible;
            }
        }

        protected virtual void OnAddItem()
        {

        }
    }
}
