/*
 * A TreeView that finds the connection-target views inside its realized item containers and
 * broadcasts them, and that relays its own scrolling, over the MVVM Light default Messenger. On
 * Loaded it expands every node, walks the containers, gives each ConnectionTargetView whose XML
 * item has a ConnectionTarget a fresh NodeVM, and sends the resulting map. It then looks up the
 * template's scrollbars and only after that subscribes to them and to the incoming messages. Each
 * later XmlTargetItemAddedEventArgs rebuilds and resends the whole map, and Unloaded removes every
 * subscription that Loaded added.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
  /// <summary>
  /// The template for RalviVik.Printer.Configurator.Controls.XmlTargetTreeView.
  /// The TemplateStructure for a TreeView can be seen at http://msdn.microsoft.com/en-us/library/cc838005(v=exp.10).aspx#TreeView_TemplateStructure 
  /// </summary>
  [TemplatePart(Name = "ScrollViewerPART", Type = typeof(ScrollViewer))]
  public class XmlTargetTreeView : TreeView
  {
    /// <summary>
    /// Set in OnApplyTemplate; it stays null when the template has no ScrollViewer named
    /// ScrollViewerPART.
    /// </summary>
    private ScrollViewer scrollViewerPart;
    /// <summary>
    /// Both scrollbars are filled by GetScrollbars on Loaded and stay null if no bar of that
    /// orientation is found.
    /// </summary>
    private ScrollBar horizontalScrollbar;
    private ScrollBar verticalScrollbar;

    public XmlTargetTreeView()
      : base()
    {
      // Makes the control look up a default style keyed to this type instead of the TreeView
      // style.
      this.DefaultStyleKey = typeof(XmlTargetTreeView);

      this.Loaded += XmlTargetTreeView_Loaded;
      this.Unloaded += XmlTargetTreeView_Unloaded;
    }

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();
      // The "as" cast gives null for a missing or wrongly typed part, and GetScrollbars then finds
      // nothing.
      scrollViewerPart = GetTemplateChild("ScrollViewerPART") as ScrollViewer;
    }

    public ScrollViewer ScrollViewerPart
    {
      get { return scrollViewerPart; }
    }

    /// <summary>
    /// Runs after GetScrollbars, so only bars found by then are hooked. Only the vertical bar also
    /// forwards mouse-wheel events.
    /// </summary>
    private void AttachEventHandlers()
    {
      if (horizontalScrollbar != null)
      {
        horizontalScrollbar.Scroll += scrollbar_Scrolled;
      }
      if (verticalScrollbar != null)
      {
        verticalScrollbar.Scroll += scrollbar_Scrolled;
        verticalScrollbar.MouseWheel += OnMouseWheel;
      }

      Messenger.Default.Register<BringItemIntoViewEventArgs>(this, OnBringItemIntoView);
      Messenger.Default.Register<XmlTargetItemAddedEventArgs>(this, OnItemAdded);
    }

    /// <summary>
    /// Mirrors AttachEventHandlers, so each Unloaded takes away what the preceding Loaded added.
    /// </summary>
    private void DetachEventHandlers()
    {
      if (horizontalScrollbar != null)
      {
        horizontalScrollbar.Scroll -= scrollbar_Scrolled;
      }

      if (verticalScrollbar != null)
      {
        verticalScrollbar.Scroll -= scrollbar_Scrolled;
        verticalScrollbar.MouseWheel -= OnMouseWheel;
      }

      Messenger.Default.Unregister<BringItemIntoViewEventArgs>(this, OnBringItemIntoView);
      Messenger.Default.Unregister<XmlTargetItemAddedEventArgs>(this, OnItemAdded);
    }

    /// <summary>
    /// Acts only on requests sent by an XmlGenerationVM for an XmlItemVM, and finds that item's
    /// container through GetTreeViewItem.
    /// </summary>
    private void OnBringItemIntoView(BringItemIntoViewEventArgs args)
    {
      if (args.Sender is XmlGenerationVM && args.Item is XmlItemVM)
      {
        TreeViewItem targetTVI = GetTreeViewItem(args.Item as XmlItemVM);
      }
    }

    private void OnItemAdded(XmlTargetItemAddedEventArgs args)
    {
      // Rebuilds the complete map rather than adding only the new item.
      this.ProvideExternalNodeViews();
    }

    /// <summary>
    /// Walks all ScrollBar descendants of the scroll viewer. If several share an orientation, the
    /// last one found is kept.
    /// </summary>
    private void GetScrollbars()
    {
      if (scrollViewerPart != null)
      {
        List<FrameworkElement> scrollbarList = new List<FrameworkElement>();
        scrollViewerPart.GetChildsOfType(scrollbarList, typeof(ScrollBar));
        foreach (ScrollBar actScrollbar in scrollbarList)
        {
          if (actScrollbar.Orientation == Orientation.Horizontal)
          {
            horizontalScrollbar = actScrollbar;
          }
          else
          {
            verticalScrollbar = actScrollbar;
          }
        }
      }
    }

    private void OnMouseWheel(object sender, MouseWheelEventArgs e)
    {
      // Mouse-wheel notifications carry null in place of ScrollEventArgs, so receivers must allow
      // for null.
      Messenger.Default.Send(new ScrollbarScrolledEventArgs(this, null));
    }

    private void scrollbar_Scrolled(object sender, ScrollEventArgs e)
    {
      Messenger.Default.Send(new ScrollbarScrolledEventArgs(this, e));
    }

    #region EXTERNAL NODE VIEWS

    private Dictionary<object, NodeView> GetExternalNodeViews()
    {
      // This method iterates over the complete TreeView hierarchy recursively, in order
      // to determine all connections tied to an XML element.
      // Iterate over all XML generation ViewModels, check of which there exist
      // connections and instantiate appropriate ConnectionTargetViews accordingly.
      this.ExpandAll();
      // ExpandAll plus UpdateLayout make the containers for nested items exist. Without them,
      // ContainerFromItem returns null for children of collapsed nodes, and the walk skips them.
      this.UpdateLayout();
      Dictionary<object, NodeView> result = new Dictionary<object, NodeView>();
      // Items is copied into an ObservableCollection because the recursive walk takes that type.
      ObservableCollection<ItemVM> rootItems = new ObservableCollection<ItemVM>();
      foreach (ItemVM item in this.Items)
      {
        rootItems.Add(item);
      }
      this.GetExternalNodeViews_Recursive(this, rootItems, result);

      return result;
    }

    /// <summary>
    /// Items that are not XmlItemVM are treated as groups, and the walk descends into their
    /// container's Items. The map is keyed by the connection target object.
    /// </summary>
    private void GetExternalNodeViews_Recursive(ItemsControl itemsControl, ObservableCollection<ItemVM> items, Dictionary<object, NodeView> result)
    {
      // Declared outside the loop, so an XML item whose container has no XmlElementExpander takes
      // the one from an earlier sibling in this call, or null if none was seen yet.
      XmlElementExpander refElementExpander = null;
      foreach (ItemVM actItem in items)
      {
        TreeViewItem targetTVI = itemsControl.ItemContainerGenerator.ContainerFromItem(actItem) as TreeViewItem;

        if (targetTVI != null)
        {
          if (actItem is XmlItemVM)
          {
            List<FrameworkElement> actNodeViewList = new List<FrameworkElement>();
            // Only the first NodeView and the first expander found under the container are used.
            targetTVI.GetChildsOfType(actNodeViewList, typeof(NodeView));

            List<FrameworkElement> actElementExpanderList = new List<FrameworkElement>();
            targetTVI.GetChildsOfType(actElementExpanderList, typeof(XmlElementExpander));

            if (actElementExpanderList.Count > 0)
            {
              refElementExpander = actElementExpanderList[0] as XmlElementExpander;
            }

            if (actNodeViewList.Count > 0)
            {
              NodeView actNodeView = actNodeViewList[0] as NodeView;
              if (actNodeView is ConnectionTargetView)
              {
                ConnectionTargetView actConnectionTargetView = actNodeView as ConnectionTargetView;
                XmlItemVM actXmlItemVM = actItem as XmlItemVM;
                // Set on every ConnectionTargetView, even one whose item has no ConnectionTarget.
                actConnectionTargetView.XmlElementExpander = refElementExpander;
                if (actXmlItemVM.WrappedXmlItem.ConnectionTarget != null)
                {
                  var referencedConnection = actXmlItemVM.WrappedXmlItem.ConnectionTarget;
                  var referencedConnectionNode = new ConnectionTargetNode(referencedConnection, actXmlItemVM);
                  var referencedConnectionNodeVM = new NodeVM(referencedConnectionNode);
                  actNodeView.Node = referencedConnectionNodeVM;
                  // The first view found for a connection wins. Later ones still get a NodeVM but
                  // are not added, which also keeps Dictionary.Add from throwing on a duplicate
                  // key.
                  if (!result.ContainsKey(referencedConnection))
                  {
                    result.Add(referencedConnection, actConnectionTargetView);
                  }
                }
              }
            }
          }
          else
          {
            ObservableCollection<ItemVM> nextItems = new ObservableCollection<ItemVM>();
            foreach (ItemVM nextItem in targetTVI.Items)
            {
              nextItems.Add(nextItem);
            }
            this.GetExternalNodeViews_Recursive(targetTVI, nextItems, result);
          }
        }
      }
    }

    #endregion EXTERNAL NODE VIEWS

    /// <summary>
    /// Returns null when the item's container has not been generated, for example under a collapsed
    /// node.
    /// </summary>
    public TreeViewItem GetTreeViewItem(XmlItemVM searchedXmlItemVM)
    {
      ObservableCollection<ItemVM> rootItems = new ObservableCollection<ItemVM>();
      foreach (ItemVM item in this.Items)
      {
        rootItems.Add(item);
      }

      return this.GetTreeViewItem_Recursive(this, rootItems, searchedXmlItemVM);
    }

    /// <summary>
    /// A depth-first search that stops at the first match. It descends through
    /// ItemGroupVM.ChildItems, and every non-XML item is read as an ItemGroupVM.
    /// </summary>
    private TreeViewItem GetTreeViewItem_Recursive(ItemsControl itemsControl, ObservableCollection<ItemVM> items, XmlItemVM searchedXmlItemVM)
    {
      TreeViewItem result = null;
      foreach (ItemVM actItem in items)
      {
        TreeViewItem targetTVI = itemsControl.ItemContainerGenerator.ContainerFromItem(actItem) as TreeViewItem;

        if (targetTVI != null)
        {
          if (actItem is XmlItemVM)
          {
            if (actItem == searchedXmlItemVM)
            {
              result = targetTVI;
              break;
            }
          }
          else
          {
            result = GetTreeViewItem_Recursive(targetTVI, (actItem as ItemGroupVM).ChildItems, searchedXmlItemVM);
            if (result != null)
            {
              break;
            }
          }
        }
      }

      return result;
    }

    private void XmlTargetTreeView_Loaded(object sender, RoutedEventArgs e)
    {
      // Runs before the scrollbar lookup and subscriptions, and so before any
      // XmlTargetItemAddedEventArgs can arrive.
      this.ProvideExternalNodeViews();
      this.GetScrollbars();
      this.AttachEventHandlers();
    }

    private void ProvideExternalNodeViews()
    {
      Dictionary<object, NodeView> result = GetExternalNodeViews();
      // An empty map is not broadcast.
      if (result.Count > 0)
      {
        ExternalNodeViewsAvailableEventArgs args = new ExternalNodeViewsAvailableEventArgs(result);
        Messenger.Default.Send(args);
      }
    }

    private void XmlTargetTreeView_Unloaded(object sender, RoutedEventArgs e)
    {
      this.DetachEventHandlers();
    }
  }
}
