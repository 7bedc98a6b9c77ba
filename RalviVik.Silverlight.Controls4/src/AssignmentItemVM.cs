/*
 * Item view models for the assignment panel: a shared base holds display data, IDs and an enabled
 * flag. Source items add a visibility state, and target items add a link back to their source
 * item. The copy constructor lets a target item carry the same ID, owner ID and owner sequence as
 * its source, so categories on either side can find it by ID. Only IsEnabled and Visibility raise
 * change notifications.
 */
using System.ComponentModel;
using System.Windows;
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.Controls4
{
  /// <summary>
  /// Source and Target now have separate classes
  /// </summary>
  public class AssignmentItemVM: NotifyPropertyChanged
  {
    private bool _isEnabled = true;

    public AssignmentItemVM(string displayName, string iconUrl, string toolTip, string sortField, FontWeight fontWeight, FontStyle fontStyle, object context)
    {
      this.DisplayName = displayName;
      this.IconUrl = iconUrl;
      this.ToolTip = toolTip;
      this.SortField = sortField;
      this.FontWeight = fontWeight;
      this.FontStyle = fontStyle;
      this.Context = context;
    }
    /// <summary>
    /// The shorter overloads pass an empty icon and tooltip and normal font, and they use the
    /// display name as SortField, so such items sort by name.
    /// </summary>
    public AssignmentItemVM(string displayName, object context)
      : this(displayName, "", "", displayName, FontWeights.Normal, FontStyles.Normal, context)
    {
    }
    public AssignmentItemVM(string displayName, string iconUrl, object context)
      : this(displayName, iconUrl, "", displayName, FontWeights.Normal, FontStyles.Normal, context)
    {
    }
    public AssignmentItemVM(string displayName, string iconUrl, string toolTip, object context)
      : this(displayName, iconUrl, toolTip, displayName, FontWeights.Normal, FontStyles.Normal, context)
    {
    }
    public AssignmentItemVM(AssignmentItemVM assignmentVM)
      : this(assignmentVM.DisplayName, assignmentVM.IconUrl, assignmentVM.ToolTip, assignmentVM.SortField, assignmentVM.FontWeight, assignmentVM.FontStyle, assignmentVM.Context)
    {
      // The chained constructor sets no IDs, so they are copied here; equal IDs are how a target
      // detects an item that is already assigned.
      this.ID = assignmentVM.ID;
      this.OwnerID = assignmentVM.OwnerID;
      this.OwnerSeqID = assignmentVM.OwnerSeqID;
    }


    #region Properties


    public string DisplayName
    {
      get;
      set;
    }
    public string IconUrl
    {
      get;
      set;
    }
    public string ToolTip
    {
      get;
      set;
    }


    public FontStyle FontStyle
    {
      get;
      set;
    }
    public FontWeight FontWeight
    {
      get;
      set;
    }
    public object Context
    {
      get;
      set;
    }
    public string ID
    {
      get;
      set;
    }
    public string OwnerID
    {
      get;
      set;
    }
    public int OwnerSeqID
    {
      get;
      set;
    }
    /// <summary>
    /// Bound by name in the categories' sort descriptions; subclasses may override it.
    /// </summary>
    public virtual string SortField
    {
      get;
      set;
    }
    public bool IsEnabled
    {
      get { return _isEnabled; }
      set
      {
        _isEnabled = value;
        OnPropertyChanged("IsEnabled");
      }
    }
    #endregion
  }

  public class AssignmentSourceItemVM: AssignmentItemVM
  {
    /// <summary>
    /// Starts as Visible, the enum's zero value, which matches a new item being in its category's
    /// visible list.
    /// </summary>
    private Visibility _visibility;
    public AssignmentSourceItemVM(string displayName, object context)
      : base(displayName, context)
    {
    }
    public Visibility Visibility
    {
      get { return _visibility; }
      set 
        {
          _visibility = value;
          base.OnPropertyChanged("Visibility");
        }
    }
  }
  public class AssignmentTargetItemVM: AssignmentItemVM
  {
    public AssignmentTargetItemVM(AssignmentSourceItemVM source)
      : base(source)
    {
      // Keeps the original source item; the copy constructor has already taken its display data
      // and IDs.
      this.Source = source;
    }
    public AssignmentSourceItemVM Source
    {
      get;
      set;
    }

  }
}
