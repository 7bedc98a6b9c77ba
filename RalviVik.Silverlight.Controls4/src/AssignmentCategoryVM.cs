/*
 * Category view models, each wrapping a CollectionViewSource so a bound list sees a sorted,
 * filterable view over an ObservableCollection of items. The generic base finds items by ID with a
 * linear scan and exposes the view's current item as the selection. The source variant keeps every
 * registered item in a private list, while the view's collection holds only the visible ones; Hide
 * and Show move items between the two. The target variant sorts its items by owning source
 * category and then by sort field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.Controls4
{
  /// <summary>
  /// similar to "edit template" or "source" and "target" categories
  /// </summary>
  public class AssignmentCategoryVM<T>: NotifyPropertyChanged where T: AssignmentItemVM
  {
    protected CollectionViewSource _viewSource;
    public AssignmentCategoryVM(string header)
    {
      this.Header = header;
      _viewSource = new CollectionViewSource();
      _viewSource.Source = new ObservableCollection<T>();
    }
    public string Header 
    {
      get;
      set;
    }
    public ICollectionView View
    {
      get { return _viewSource.View; }
    }
    public virtual ObservableCollection<T> Items 
    {
      get { return _viewSource.Source as ObservableCollection<T>; }
    }

    public T Selected
    {
      get
      {
        // Null when the view has no current item, for example when the view is empty or after
        // MoveCurrentTo(null).
        return _viewSource.View.CurrentItem as T;
      }
    }
    public virtual void Clear()
    {
      this.Items.Clear();
    }
    public virtual void Add(T assignmentVM)
    {
      this.Items.Add(assignmentVM);
    }
    public virtual bool Contains(string id)
    {
      return Get(id) != null;
    }
    public virtual T Get(string id)
    {
      // Items is virtual, so in the source variant this locks and scans the full list, hidden
      // items included. The first item with a matching ID wins; if none matches, the result is
      // null.
      lock (Items)
      {
        foreach (T item in Items) 
          if (item.ID == id) 
            return item;
      }
      return null;
    }
  }

  public class AssignmentSourceCategoryVM: AssignmentCategoryVM<AssignmentSourceItemVM>
  {
    /// <summary>
    /// Holds every registered item, visible or hidden; BindItems, the view's own collection, holds
    /// only the items currently shown.
    /// </summary>
    private ObservableCollection<AssignmentSourceItemVM> allItems = new ObservableCollection<AssignmentSourceItemVM>();

    public AssignmentSourceCategoryVM(string header, string id, params string[] allowedTargets)
      :base(header)
    {
      this.ID = id;
      this.AllowedTargets = allowedTargets;

      // Source items appear ordered by SortField, which the short item constructors set to the
      // display name.
      _viewSource.SortDescriptions.Add(new SortDescription("SortField", ListSortDirection.Ascending));
    }

    public string ID
    {
      get;
      set;
    }
    public int SeqID
    {
      get;
      set;
    }
    public string[] AllowedTargets
    {
      get;
      private set;
    }
    //判断targetID是否属于AllowedTargets
    public bool ContainsTarget(string targetID)
    {
      // Array.IndexOf uses default string equality, so the match is exact and case-sensitive
      // against the IDs given at construction.
      return Array.IndexOf<string>(AllowedTargets, targetID) > -1;
    }
    public ObservableCollection<AssignmentSourceItemVM> BindItems
    {
      get { return _viewSource.Source as ObservableCollection<AssignmentSourceItemVM>; }
    }
    /// <summary>
    /// Overriding Items redirects the base Clear, Add and Get to the full list, so the Add and
    /// Clear overrides below must also update BindItems.
    /// </summary>
    public override ObservableCollection<AssignmentSourceItemVM> Items
    {
      get
      {
        return allItems;
      }
    }
    public override void Clear()
    {
      base.Clear();
      this.BindItems.Clear();
    }
    public override void Add(AssignmentSourceItemVM assignmentVM)
    {
      base.Add(assignmentVM);
      this.BindItems.Add(assignmentVM);
    }

    public void Hide(string id)
    {
      Hide(Get(id));
    }

    public void Hide(AssignmentSourceItemVM item)
    {
      // Only visible items are removed, so a second Hide is a no-op; the Collapsed check in Show
      // likewise keeps an item from entering BindItems twice.
      if (item.Visibility == Visibility.Visible)
      {
        BindItems.Remove(item);
        item.Visibility = Visibility.Collapsed;
      }
    }

    public void Show(string id)
    {
      Show(Get(id));
    }

    public void Show(AssignmentSourceItemVM item)
    {
      if (item.Visibility == Visibility.Collapsed)
      {
        BindItems.Add(item);
        item.Visibility = Visibility.Visible;
      }
    }
  }

  public class AssignmentTargetCategoryVM : AssignmentCategoryVM<AssignmentTargetItemVM>
  {
    private bool isEnabled = true;

    public AssignmentTargetCategoryVM(string header, string id)
      : base(header)
    {
      this.ID = id;

      // Targets are grouped by the SeqID of the source category they came from, then ordered by
      // SortField within each group.
      _viewSource.SortDescriptions.Add(new SortDescription("OwnerSeqID", ListSortDirection.Ascending));
      _viewSource.SortDescriptions.Add(new SortDescription("SortField", ListSortDirection.Ascending));
    }

    public string ID
    {
      get;
      set;
    }

    public virtual AssignmentTargetItemVM CreateItem(AssignmentSourceItemVM source)
    {
      AssignmentTargetItemVM result = new AssignmentTargetItemVM(source);
      // Adds straight to the view's collection; the item keeps the source's ID, so Contains finds
      // it afterwards.
      this.Items.Add(result);

      return result;
    }

    public bool IsEnabled
    {
      get
      {
        return isEnabled;
      }
      set
      {
        isEnabled = value;
        OnPropertyChanged("IsEnabled");
      }
    }
  }
}
