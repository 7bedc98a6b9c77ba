/*
 * Coordinates a two-sided assignment panel: source categories hold items that can be assigned, and
 * target categories collect copies of them. The Register methods wire each category's view to a
 * shared prefix filter and give items IDs that the target side reuses. Selecting a source category
 * enables the target categories it allows and picks one of them. Selecting a target picks a
 * compatible source category and hides source items already in that target. The four commands move
 * the current item, or all filtered items, across through Assign and Unassign, which keep source
 * visibility and both views' current items in step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using RalviVik.Silverlight.Common;
using GalaSoft.MvvmLight.Command;

namespace RalviVik.Silverlight.Controls4
{
  public class AssignmentControlVM : NotifyPropertyChanged
  {
    private AssignmentSourceCategoryVM selectedSource;
    private AssignmentTargetCategoryVM selectedTarget;

    private string assignAllTooltip;
    private string assignTooltip;
    private string unassignTooltip;
    private string unassignAllTooltip;
    
    /// <summary>
    /// Views over the lists of categories themselves; each category also has its own item view.
    /// </summary>
    protected CollectionViewSource _viewSource;
    protected CollectionViewSource _viewTarget;

    public AssignmentControlVM()
      : base()
    {
      _viewSource = new CollectionViewSource();
      _viewSource.Source = new ObservableCollection<AssignmentSourceCategoryVM>();

      _viewTarget = new CollectionViewSource();
      _viewTarget.Source = new ObservableCollection<AssignmentTargetCategoryVM>();

      this.SendAllToTarget = new RelayCommand(OnSendAllToTarget);
      this.SendToTarget = new RelayCommand(OnSendToTarget);
      this.SendAllToSource = new RelayCommand(OnSendAllToSource);
      this.SendToSource = new RelayCommand(OnSendToSource);

      this.AssignAllTooltip = "Assign all items";
      this.AssignTooltip = "Assign selected item";
      this.UnassignTooltip = "Unassign selected item";
      this.UnassignAllTooltip = "Unassign all items";

      // The placeholder for empty search boxes; a SourceText or TargetText equal to it is treated
      // as no filter at all.
      DescriptionSourceText = DescriptionTargetText = "Search...";
    }

    #region command
    public RelayCommand SendAllToTarget { get; set; }
    public RelayCommand SendToTarget { get; set; }
    public RelayCommand SendAllToSource { get; set; }
    public RelayCommand SendToSource { get; set; }
    #endregion

    #region IEnumerable filter
    public string DescriptionSourceText
    {
      get;
      set;
    }
    public string DescriptionTargetText
    {
      get;
      set;
    }
    #endregion

    #region Members

    public ICollectionView SourceView
    {
      get { return _viewSource.View; }
    }


    public ICollectionView TargetView
    {
      get { return _viewTarget.View; }
    }


    protected ObservableCollection<AssignmentSourceCategoryVM> Source
    {
      get { return _viewSource.Source as ObservableCollection<AssignmentSourceCategoryVM>; }
    }

    
    protected ObservableCollection<AssignmentTargetCategoryVM> Target
    {
      get { return _viewTarget.Source as ObservableCollection<AssignmentTargetCategoryVM>; }
    }

    #region clear filter
    private Visibility btnClearSourceVisibility;
    public Visibility BtnClearSourceVisibility // 当searchText为空时隐藏这个按钮，不为空时显示
    {
      get { return btnClearSourceVisibility; }
      set 
      { 
        btnClearSourceVisibility = value;
        OnPropertyChanged("BtnClearSourceVisibility");
      }
    }

    private Visibility btnClearTargetVisibility;
    public Visibility BtnClearTargetVisibility
    {
      get { return btnClearTargetVisibility; }
      set
      {
        btnClearTargetVisibility = value;
        OnPropertyChanged("BtnClearTargetVisibility");
      }
    }
    #endregion

    #region Filter

    private string sourceText;
    public string SourceText
    {
      get { return sourceText; }
      set
      {
        if (sourceText != value)
        {
          bool refresh = true;
          #region 如果原先查询内容为空，并且新内容是那个"空白"，就不刷新
          // Switching between the placeholder and an empty string changes no filter result, so the
          // view is not refreshed; for example, going from "Search..." to "" skips the refresh.
          if (sourceText == DescriptionSourceText && string.IsNullOrEmpty(value))
          {
            refresh = false; 
          }
          else if (string.IsNullOrEmpty(sourceText) && value == DescriptionSourceText)
          {
            refresh = false;
          }
          #endregion

          sourceText = value;
          OnPropertyChanged("SourceText");

          if (refresh)
          {
            // All source categories share this filter text, but only the selected one is refreshed
            // here; the others pick it up when the SelectedSource setter refreshes them.
            SelectedSource.View.Refresh();
          }

          // The clear button shows for any non-empty text, including the placeholder.
          if (string.IsNullOrEmpty(sourceText))
          {
            BtnClearSourceVisibility = Visibility.Collapsed;
          }
          else
          {
            BtnClearSourceVisibility = Visibility.Visible;
          }
        }
      }
    }
    public bool FilterSource(object obj)
    {
      //如果query string为空,那么无条件地显示所有item,就是source中当前category下面包含的item
      //query string不为空时,显示以string开头的item;
      AssignmentSourceItemVM item = obj as AssignmentSourceItemVM;

      if (string.IsNullOrEmpty(SourceText) || SourceText == DescriptionSourceText)
        return true;

      // Case-insensitive prefix match: "ab" shows "Abc" but not "Cab".
      bool shown = item.DisplayName.ToLower().StartsWith(SourceText.ToLower());
      return shown;
    }
    private string targetText;
    public string TargetText
    {
      get { return targetText; }
      set
      {
        if (targetText != value)
        {
          bool refresh = true;
          #region 如果原先查询内容为空，并且新内容是那个"空白"，就不刷新
          if (targetText == DescriptionTargetText && string.IsNullOrEmpty(value))
          {
            refresh = false;
          }
          else if (string.IsNullOrEmpty(targetText) && value == DescriptionTargetText)
          {
            refresh = false;
          }
          #endregion
          targetText = value;
          OnPropertyChanged("TargetText");
          if (refresh)
          {
            // As on the source side, only the selected target category's view is refreshed.
            SelectedTarget.View.Refresh();
          }
          if (string.IsNullOrEmpty(targetText))
          {
            BtnClearTargetVisibility = Visibility.Collapsed;
          }
          else
          {
            BtnClearTargetVisibility = Visibility.Visible;
          }
        }
      }
    }
    public bool FilterTarget(object obj)
    {
      //如果query string为空,那么无条件地显示所有item
      //query string不为空时,显示以string开头的item;
      AssignmentTargetItemVM item = obj as AssignmentTargetItemVM;

      if (string.IsNullOrEmpty(TargetText) || TargetText == DescriptionTargetText)
        return true;

      bool shown = item.DisplayName.ToLower().StartsWith(TargetText.ToLower());
      return shown;
    }
    #endregion

    public string SelectedSourceID
    {
      get { return this.SelectedSource.ID; }
      // Looks the category up by ID and goes through the SelectedSource setter, with all of its
      // follow-up steps.
      set { this.SelectedSource = GetSourceCategory(value); }
    }
    public AssignmentSourceCategoryVM SelectedSource
    {
      get { return selectedSource; }
      set
      {
        if (selectedSource != value)
        {
          selectedSource = value;

          base.OnPropertyChanged("SelectedSource");

          // Adjusts the target side first, which may select a new target and, through it, hide or
          // show this category's items; the refresh then applies the shared filter text to this
          // view.
          ChangeSelectedTarget();
          selectedSource.View.Refresh();
        }
      }
    }


    public AssignmentTargetCategoryVM SelectedTarget
    {
      get { return selectedTarget; }
      set
      {
        if (selectedTarget != value)
        {
          // The inequality check above also ends the mutual calls between the two setters, because
          // setting the already selected category does nothing.
          selectedTarget = value;
          
          base.OnPropertyChanged("SelectedTarget");

          // May switch the source category to one that allows this target, or update which of the
          // current category's items are hidden.
          ChangeSelectedSource();
          selectedTarget.View.Refresh();
        }
      }
    }

    #endregion

    #region Public Accessors

    public string AssignAllTooltip
    {
      get { return assignAllTooltip; }
      set
      {
        assignAllTooltip = value;
        base.OnPropertyChanged("AssignAllTooltip");
      }
    }


    public string AssignTooltip
    {
      get { return assignTooltip; }
      set
      {
        assignTooltip = value;
        base.OnPropertyChanged("AssignTooltip");
      }
    }

    public string UnassignTooltip
    {
      get { return unassignTooltip; }
      set
      {
        unassignTooltip = value;
        base.OnPropertyChanged("UnassignTooltip");
      }
    }


    public string UnassignAllTooltip
    {
      get { return unassignAllTooltip; }
      set
      {
        unassignAllTooltip = value;
        base.OnPropertyChanged("UnassignAllTooltip");
      }
    }

    #endregion

    #region Commands

    private void OnSendAllToTarget()
    {
      if (SelectedSource == null || SelectedTarget == null)
        return;

      // The filtered view is copied first because each Assign can hide an item and so change the
      // view being enumerated; only items that pass the current filter are assigned.
      foreach (AssignmentSourceItemVM item in new List<AssignmentSourceItemVM>(SelectedSource.View.OfType<AssignmentSourceItemVM>()))
      {
        Assign(item, SelectedTarget);
      }
    }

    private void OnSendToTarget()
    {
      if (SelectedSource == null || SelectedSource.Selected == null || SelectedTarget == null)
        return;

      Assign(SelectedSource.Selected, SelectedTarget);
    }

    private void OnSendToSource()
    {
      if (SelectedTarget == null || SelectedTarget.Selected == null || SelectedSource == null)
        return;

      // Unassign finds the source category from the item's OwnerID, not from SelectedSource.
      Unassign(SelectedTarget.Selected, SelectedTarget);
    }

    protected void OnSendAllToSource()
    {
      if (SelectedSource == null || SelectedTarget == null)
        return;

      // Items are collected first because each Unassign removes one from the target view; only
      // items that pass the target filter are sent back.
      List<AssignmentTargetItemVM> removal = new List<AssignmentTargetItemVM>();
      foreach (AssignmentTargetItemVM item in SelectedTarget.View.OfType<AssignmentTargetItemVM>())
      {
        removal.Add(item);
      }

      foreach (AssignmentTargetItemVM item in removal)
        Unassign(item, SelectedTarget);
    }

    #endregion

    #region 核心

    /// <summary>
    /// selectedSource是“谁”，你正试图操作selectedTarget
    /// 所以，能否assign，还得看target;
    /// </summary>
    protected virtual bool CanAssign(AssignmentSourceItemVM selectedSource, AssignmentTargetCategoryVM targetSide)
    {
      // Hook for subclasses; returning false makes Assign skip the item and return null.
      return true;
    }

    public virtual AssignmentTargetItemVM Assign(AssignmentSourceItemVM sourceItem, string targetCategoryID)
    {
      return Assign(sourceItem, GetTargetCategory(targetCategoryID));
    }

    /// <summary>
    /// Moves the current item off the one about to be removed, to the next item or, if the current
    /// item was last, to the one before it. With three items and the third current, next goes past
    /// the end and two steps back land on the second. With one item, the current item ends before
    /// the first, so nothing is selected.
    /// </summary>
    protected void MoveSelection(ICollectionView view)
    {
      view.MoveCurrentToNext();
      if (view.IsCurrentAfterLast)
      {
        view.MoveCurrentToPrevious();
        view.MoveCurrentToPrevious();
      }
    }

    public virtual AssignmentTargetItemVM Assign(AssignmentSourceItemVM sourceItem, AssignmentTargetCategoryVM targetCategory)
    {
      AssignmentTargetItemVM item = null;
      // Default target items copy the source ID, so an item already in this target is skipped and
      // null is returned.
      if (CanAssign(sourceItem, targetCategory) && !targetCategory.Contains(sourceItem.ID))
      {
        item = CreateTargetItem(sourceItem);

        targetCategory.Add(item);
        targetCategory.View.MoveCurrentTo(item);

        // The source item is hidden only when the selected target now holds this ID, so assigning
        // to some other target leaves it visible. The selection moves before Hide so that the
        // current item is not the one being removed.
        if (SelectedTarget != null && SelectedTarget.Get(item.ID) != null)
        {
          AssignmentSourceCategoryVM sourceCategory = GetSourceCategory(sourceItem.OwnerID);
          MoveSelection(sourceCategory.View);
          sourceCategory.Hide(sourceItem);
        }
      }

      return item;
    }

    protected virtual bool CanUnassign(AssignmentTargetItemVM targetItem, AssignmentTargetCategoryVM targetCategory)
    {
      return true;
    }
    public virtual void Unassign(AssignmentTargetItemVM targetItem, AssignmentTargetCategoryVM targetCat)
    {
      if (CanUnassign(targetItem, targetCat))
      {
        AssignmentSourceCategoryVM sourceCat = GetSourceCategory(targetItem.OwnerID);
        // Get searches the full list, so the hidden source item is still found.
        AssignmentSourceItemVM sourceItem = sourceCat.Get(targetItem.ID);
        sourceCat.Show(sourceItem);
        // The item is made current only if it passes the source filter, so the selection never
        // points at an item the view hides.
        if (sourceCat.View.OfType<AssignmentSourceItemVM>().Contains(sourceItem))
        {
          sourceCat.View.MoveCurrentTo(sourceItem);
        }
        // The selection moves off the target item before the item leaves the target list.
        MoveSelection(targetCat.View);
        targetCat.Items.Remove(targetItem);
      }
    }
    #endregion

    #region Register
    public AssignmentSourceCategoryVM RegisterSourceCategory(string header, string id, List<string> allowedTargets)
    {
      AssignmentSourceCategoryVM category = CreateSourceCategory(header, id, allowedTargets.ToArray());
      // Every source category gets FilterSource and so uses the same search text.
      category.View.Filter = FilterSource;
      // SeqID is the count before adding, so categories are numbered 0, 1, 2 in registration
      // order; it prefixes item IDs and orders the target side.
      category.SeqID = Source.Count;
      Source.Add(category);

      return category;
    }

    protected virtual AssignmentSourceCategoryVM CreateSourceCategory(string header, string id, params string[] allowedTargets)
    {
      return new AssignmentSourceCategoryVM(header, id, allowedTargets);
    }
    public AssignmentTargetCategoryVM RegisterTargetCategory(string header, string id)
    {
      AssignmentTargetCategoryVM category = CreateTargetCategory(header, id);
      category.View.Filter = FilterTarget;
      Target.Add(category);
      
      return category;
    }
    protected virtual AssignmentTargetCategoryVM CreateTargetCategory(string header, string id)
    {
      return new AssignmentTargetCategoryVM(header, id);
    }
    public AssignmentSourceItemVM RegisterSourceItem(string displayName, object context, AssignmentSourceCategoryVM sourceCat)
    {
      if (sourceCat == null)
        throw new ArgumentNullException("sourceCat");

      AssignmentSourceItemVM item = CreateSourceItem(displayName, context);
      item.OwnerID = sourceCat.ID;
      // The ID combines the category's SeqID with the item count before adding, hidden items
      // included. For example, the third item in category 1 gets "1_2". Clear resets the count, so
      // IDs then restart at _0.
      item.ID = sourceCat.SeqID + "_" + sourceCat.Items.Count.ToString();
      item.OwnerSeqID = sourceCat.SeqID;
      sourceCat.Add(item);
      return item;
    }
    public AssignmentSourceItemVM RegisterSourceItem(string displayName, object context, string sourceID)
    {
      AssignmentSourceCategoryVM sourceCat = GetSourceCategory(sourceID);

      if (sourceCat == null)
      {
        throw new Exception("Category with id '" + sourceID + "' could not be found!");
      }

      return RegisterSourceItem(displayName, context, sourceCat);
    }
    protected virtual AssignmentSourceItemVM CreateSourceItem(string displayName, object context)
    {
      return new AssignmentSourceItemVM(displayName, context);
    }
    protected virtual AssignmentTargetItemVM CreateTargetItem(AssignmentSourceItemVM sourceItem)
    {
      return new AssignmentTargetItemVM(sourceItem);
    }

    #endregion

    #region Access

    public AssignmentTargetCategoryVM GetTargetCategory(string id)
    {
      // Linear scan in which the first category with the ID wins; the result is null if none
      // matches, as in GetSourceCategory.
      foreach (AssignmentTargetCategoryVM cat in this.Target)
      {
        if (cat.ID == id)
          return cat;
      }

      return null;
    }

    public AssignmentSourceCategoryVM GetSourceCategory(string id)
    {
      foreach (AssignmentSourceCategoryVM cat in this.Source)
      {
        if (cat.ID == id)
          return cat;
      }

      return null;
    }

    #endregion

    #region Selection Handling

    /// <summary>
    /// called when user made a new selection on source side
    /// </summary>
    protected void ChangeSelectedSource()
    {
      if (Source.Count == 0)
        return;

      // With no source selected, the first registered category whose allowed targets include the
      // selected target is taken; if none does, SelectedSource stays null.
      if (SelectedSource == null)
      {
        //value not specified
        foreach (AssignmentSourceCategoryVM sourceCat in this.Source)
        {
          if (sourceCat.ContainsTarget(SelectedTarget.ID))
          {
            SelectedSource = sourceCat;
            break;
          }
        }
      }
      else if (!SelectedSource.ContainsTarget(SelectedTarget.ID))
      {
        //different source category selected
        foreach (AssignmentSourceCategoryVM sourceCat in this.Source)
        {
          // The current source category does not allow the selected target, so this switches to
          // the first one that does; if none does, the selection is left as it was.
          if (sourceCat.ContainsTarget(SelectedTarget.ID))
          {
            SelectedSource = sourceCat;
            break;
          }
        }
      }
      else
      {
        //selected source category is still allowed to be displayed
        UpdateSelectedSourceItems();
      }
    }
    /// <summary>
    /// called when user made a new selection on target side;
    /// </summary>
    protected void ChangeSelectedTarget()
    {
      if (Target.Count == 0)
        return;

      // 先判断哪些 Targets 与 Source 对应不上
      foreach (AssignmentTargetCategoryVM cat in this.Target)
      {
        // On every source change, target categories not listed by the selected source are disabled
        // and listed ones are enabled.
        if (!SelectedSource.ContainsTarget(cat.ID))
        {
          cat.IsEnabled = false;
        }
        else
        {
          cat.IsEnabled = true;
        }
      }

      //以下逻辑讨论的是，在某个SourceCategory时，选定target的逻辑
      if (SelectedTarget == null)
      {
        // With no target yet, this picks the first allowed target ID. If that ID has no registered
        // category, the lookup gives null and the setter leaves the selection unchanged.
        if (SelectedSource.AllowedTargets.Length > 0)
        {
          SelectedTarget = GetTargetCategory(SelectedSource.AllowedTargets[0]);
        }
      }
      else if (!SelectedSource.ContainsTarget(SelectedTarget.ID))
      {
        //new source selected：使用第一个可选的Target
        AssignmentTargetCategoryVM firstTarget = SelectedSource.AllowedTargets.Length > 0 ? GetTargetCategory(SelectedSource.AllowedTargets[0]) : null;
        if (firstTarget != null)
        {
          SelectedTarget = firstTarget;
        }
        else
        {
          // Sets the field and raises the change directly, because the setter would go on to call
          // ChangeSelectedSource and refresh the view of a null target.
          selectedTarget = null;
          base.OnPropertyChanged("SelectedTarget");
        }
      }
      else
      {
        //selected target (category) is still allowed
        //i.e. add SourceItems, which aren't already assigned
        //switching selection between edit templates (i.e. SourceCategory)
        UpdateSelectedSourceItems();
      }
    }

    private void UpdateSelectedSourceItems()
    {
      if (SelectedTarget == null || SelectedSource == null)
        return;

      // Clears the current item so that the first shown item passing the filter can become current
      // below.
      SelectedSource.View.MoveCurrentTo(null);
      // Walks all items in registration order, hidden ones included, so the item made current
      // follows that order rather than the sorted view order.
      foreach (AssignmentSourceItemVM sourceItem in SelectedSource.Items)
      {
        // Items whose IDs are already in the selected target are hidden; all others are shown
        // again.
        if (SelectedTarget.Contains(sourceItem.ID))
        {
          SelectedSource.Hide(sourceItem);
        }
        else
        {
          SelectedSource.Show(sourceItem);
          if (SelectedSource.View.CurrentItem == null && SelectedSource.View.OfType<AssignmentSourceItemVM>().Contains(sourceItem))
          {
            SelectedSource.View.MoveCurrentTo(sourceItem);
          }
        }
      }
    }
    #endregion
  }
}
