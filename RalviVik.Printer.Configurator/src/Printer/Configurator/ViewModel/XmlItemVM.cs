/*
 * Base view model for XML items in the designer tree. It wraps an XmlItem and the value-target
 * connections attached to it. The constructor hands the item's connection target and description
 * to ItemVM, then WrapConnections rebuilds Connections as ValueTargetVM objects and notifies the
 * dependent properties. Expansion, selection and the connection count together pick the icon
 * brush. The parent group decides the caption suffix and whether deletion is offered. Deleting
 * first removes the model entry, or its table row, from the parent's wrapped group, then removes
 * this view model from the parent's ChildItems.
 */
using System.Linq;
using System.Windows;
using System.Windows.Media;
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Printer.Configurator.Infrastructure.Metadata;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public abstract class XmlItemVM : ItemVM
    {
        private readonly XmlItem wrappedXmlItem;
        private bool isExpanded;

        public XmlItemVM(XmlItem xmlItem, ItemGroupVM parent, RecognizeActConfig recActCfg, DWFieldType type)
          : base(xmlItem, parent, recActCfg, xmlItem.ConnectionTarget, type, xmlItem.Description)
        {
            this.wrappedXmlItem = xmlItem;
            // This runs after the wrapped item is stored, so the first Connections list already
            // reflects the item's existing connections.
            this.WrapConnections();
        }

        public XmlItem WrappedXmlItem
        {
            get { return this.wrappedXmlItem; }
        }

        public override bool CanExpand
        {
            get { return true; }
        }

        //It is Expanded in designer TreeView
        public override bool IsExpanded
        {
            get
            {
                return this.isExpanded;
            }

            set
            {
                if (this.isExpanded != value)
                {
                    this.isExpanded = value;
                    this.RaisePropertyChanged("IsExpanded");
                    // IconForeground reads IsExpanded, so its binding is refreshed as well. The
                    // inequality guard stops notifications when the value is set to what it
                    // already is.
                    this.RaisePropertyChanged(IconForegroundPropertyName);
                }
            }
        }


        /// <summary>
        /// Two tests give four colours. An item that is expanded or selected uses InternetGreen110
        /// with at least one connection and White with none. Otherwise it uses InternetGreen70 with
        /// connections and FontDarkGray without.
        /// </summary>
        public override Brush IconForeground
        {
            get
            {
                if (this.IsExpanded || this.IsSelected)
                {
                    if (this.Connections.Count > 0)
                    {
                        return new SolidColorBrush(Constants.InternetGreen110);
                    }
                    else
                    {
                        return new SolidColorBrush(Colors.White);
                    }
                }
                else
                {
                    if (this.Connections.Count > 0)
                    {
                        return new SolidColorBrush(Constants.InternetGreen70);
                    }
                    else
                    {
                        return new SolidColorBrush(Constants.FontDarkGray);
                    }
                }
            }
        }


        public bool IsWithinExpandedTreeBranch
        {
            get
            {
                return this.IsWithinExpandedTreeBranch_Recursive(this.ParentGroup);
            }
        }


        /// <summary>
        /// Walks up the ParentGroup links. Reaching null, past the root, yields true. Any group
        /// whose IsTreeViewItemExpanded is false ends the walk with false. For example, item →
        /// collapsed group → expanded root returns false without visiting the root.
        /// </summary>
        private bool IsWithinExpandedTreeBranch_Recursive(ItemGroupVM parentGrp)
        {
            bool isExpanded = false;

            if (parentGrp == null)
            {
                isExpanded = true;
            }
            else
            {
                isExpanded = parentGrp.IsTreeViewItemExpanded;
                if (isExpanded)
                {
                    isExpanded = this.IsWithinExpandedTreeBranch_Recursive(parentGrp.ParentGroup);
                }
            }
            return isExpanded;
        }

        public override string Caption
        {
            get
            {
                string desc = this.wrappedXmlItem.Description;
                // Every column of a single-column table shares one description, so the 1-based row
                // number is appended. RowIndex 0 with the description "Amount" gives "Amount 1".
                if (this.ParentGroup != null && this.ParentGroup is TableColumnsGroupVM && (this.ParentGroup as TableColumnsGroupVM).IsSingleColumnTable)
                    desc = desc + " " + (this.RowIndex + 1).ToString();

                return desc;
            }
        }

        public override FontWeight CaptionFontWeight
        {
            get { return FontWeights.Normal; }
        }

        public override Visibility DeleteItemButtonVisibility
        {
            get
            {
                Visibility delButtonVisiblity = Visibility.Collapsed;
                // Deletion is offered only for columns of a table group whose EditorOptions is not
                // "PreferColumns" and that has more than one child. The last remaining column
                // therefore cannot be deleted.
                if (this.ParentGroup != null && this.ParentGroup is TableColumnsGroupVM && this.ParentGroup.EditorOptions != "PreferColumns"
                  && this.ParentGroup.ChildItems.Count > 1)
                    delButtonVisiblity = Visibility.Visible;

                return delButtonVisiblity;
            }
        }

        /// <summary>
        /// For a table column, the whole row group that MetadataProcessor.FindTableRow finds is
        /// removed from the model; if no row matches, the model is left as it is. In both cases the
        /// view model leaves ChildItems, and the siblings are refreshed so that values depending on
        /// the child count, such as DeleteItemButtonVisibility, are re-evaluated.
        /// </summary>
        protected override void OnDeleteItem()
        {
            // Remove the item from the XML treeview for the file
            if (this.ParentGroup is TableColumnsGroupVM)
            {
                // Remove the corresponding row in the table
                var rowGroup = MetadataProcessor.FindTableRow(this.ParentGroup.WrappedItemGroup, this.WrappedXmlItem);
                if (rowGroup != null)
                    this.ParentGroup.WrappedItemGroup.Items.Remove(rowGroup);
            }
            else
                this.ParentGroup.WrappedItemGroup.Items.Remove(this.WrappedXmlItem);

            this.ParentGroup.ChildItems.Remove(this);
            this.ParentGroup.RaisePropertiesChangedForAllChildItems();
        }

        public override void WrapConnections()
        {

            //Clear the old list of connections
            this.Connections.Clear();

            // Connections is cleared first, so repeated calls rebuild the list instead of
            // appending duplicates.
            var availableConnections = this.WrappedConnections;

            //Just try and see what are the sources of the list of connections.
            var keywordSrc = availableConnections.Select(connection => connection.Source).OfType<ConnectionSource>().Count();

            // Each connection becomes a ValueTargetVM. When its source is a ZoneSource, the
            // ZoneDefGuid is looked up in the RecognizeActConfig to attach the zone layout.
            // Otherwise Source and ZoneLayout stay null.
            var constructedConnections = availableConnections
                .Select(connection => connection)
                .Select(vt => new ValueTargetVM()
                {
                    Connection = vt,
                    Source = vt.Source as ZoneSource,
                    ParentXmlItem = this,
                    ZoneLayout = vt.Source as ZoneSource == null
                                   ? null
                                   : this.RecognizeActConfig.GetZoneByDefGuid(((ZoneSource)vt.Source).ZoneDefGuid)
                }
                ); 
            
            // The LINQ query is deferred, so the ValueTargetVM objects and zone lookups are
            // created only while AddRange enumerates it here.
            this.Connections.AddRange(constructedConnections);
            
            // Raises change notifications for each property that depends on Connections, including
            // the icon brush, whose colour follows the connection count.
            this.RaisePropertyChanged(ConnectionsPropertyName);
            this.RaisePropertyChanged(AppendButtonVisibilityPropertyName);
            this.RaisePropertyChanged(SummaryIconVisibilityPropertyName);
            this.RaisePropertyChanged(SummaryIconTooltipPropertyName);
            this.RaisePropertyChanged(IconForegroundPropertyName);
        }

        public override void ReorderConnections(System.Collections.Generic.List<MoveItem> moveItems)
        {
            // Only the model's order changes here; this method does not rebuild Connections.
            this.WrappedXmlItem.ReorderConnections(moveItems);
        }
    }
}
