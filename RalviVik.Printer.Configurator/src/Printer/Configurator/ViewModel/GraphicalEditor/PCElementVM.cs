/*
 * View model that wraps one element model of a paged graphical editor and exposes the element's
 * name, anchor type text and the recognition fields or XML items it feeds, for binding. The
 * constructor stores the model, the page info, the shared field collection and the panel. It
 * classifies the element as rule, anchor or zone, and subscribes to its definition's property
 * changes so that AnchorTypeText is re-raised. Assigned fields are found by scanning each field's
 * value targets for zone sources that point at this element's definition guid, while XML items
 * come from the panel. The getters recompute on every read, so RaiseAssignmentsChanged has to be
 * called after assignments change.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Silverlight.GraphicalEditing4;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Silverlight.Common;

#endregion


namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
  public class PCElementVM<TDef, TElem> : PCElementBaseVM
    where TDef : ElementDef
    where TElem : Element
  {
    public RelayCommand BoundingBoxPropertyLostFocus { get; private set; }

    private ObservableCollection<RecognitionField> m_Fields;

    private ElementsPanelVM elementsPanelVM = null;

    /// <summary>
    /// Model may be null; then page info is not set, ENT stays None and no definition handler is
    /// attached. panelVM is stored and later read without a null check by IsRecognizedTextEnabled,
    /// AssignmentsLabelText and TargetedXmlItems.
    /// </summary>
    public PCElementVM(IPCElementModel<TDef, TElem> _model, ObservableCollection<RecognitionField> _fields, uint currPage, uint totalPages, ElementsPanelVM panelVM)
    {
      this.Model = _model;
      this.elementsPanelVM = panelVM;
      
      if (Model != null)
      {
        Model.CurrentPageIndex = currPage;
        Model.TotalPageCount = totalPages;
      }
      m_Fields = _fields;

      if (Model == null)
      {
        ENT = ElementNodeType.None; // RootGraphEditorVM#Graph_ElementDefsChanged
      }
      else if (Model is RuleElementM)
      {
        ENT = ElementNodeType.Rule;
      }
      else if (Model is AnchorElementM)
      {
        ENT = ElementNodeType.Anchor;
      }
      else if (Model is ZoneElementM)
      {
        ENT = ElementNodeType.Zone;      
      }

      // The handler is attached to the definition present at construction time.
      if (Model != null && Model.Definition != null)
      {
        (Model.Definition as ElementDef).PropertyChanged += Definition_PropertyChanged;
      }
    }
    /// <summary>
    /// Requires a non-null Model, since it is dereferenced directly.
    /// </summary>
    public void UpdatePageInfo(uint currentPage, uint totalPages)
    {
      this.Model.CurrentPageIndex = currentPage;
      this.Model.TotalPageCount   = totalPages;
    }

    #region Implement PropertyChanged Events

    private void Definition_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      switch (e.PropertyName)
      {
        // Only AnchorType changes on SourceZoneDef definitions are forwarded, because that is the
        // value AnchorTypeText reads.
        case "AnchorType":
          if ((Model.Definition is SourceZoneDef))
          {
            RaisePropertyChanged(AnchorTypeTextPropertyName);
          }
          break;

        default:
          break;
      }
    }

    #endregion Implement PropertyChanged Events
    internal override void InitializeCommands()
    {
      base.InitializeCommands();
      // propagated to GraphEdVM (graph level event aggregation)
      this.BoundingBoxPropertyLostFocus = new RelayCommand(
        () =>
        {
          // The old bounds are sent as zeros and the new bounds are taken from the model's current
          // bounding box.
          Messenger.Default.Send<NodeLayoutChangedEventArgs>(new NodeLayoutChangedEventArgs(
            Model.Node,
            0, 0, 0, 0,
            Model.BoundingBox.Left, Model.BoundingBox.Top, Model.BoundingBox.Width, Model.BoundingBox.Height));
        }
        );
    }

    private List<RecognitionField> PopulateFields()
    {
      List<RecognitionField> targetFields = null;

      if (this.m_Fields != null)
      {
        // ValueTargets is a sequence of sequences that SelectMany flattens. Example: if field A
        // has a connection whose source is a ZoneSource with guid G, and this element's DefGuid is
        // G, then A is included. Fields with null ValueTargets are skipped.
        targetFields =
          (from field in this.m_Fields
             let valueTargets = field.ValueTargets
             where valueTargets != null
             let zoneSources = valueTargets.SelectMany(x => x)
                                           .Select(connection => connection.Source)
                                           .OfType<ZoneSource>()
             select new
             {
               field,
               incomingZoneSources = zoneSources
             }).Where
            (
              a => a.incomingZoneSources.FirstOrDefault(
                     zoneSource => zoneSource.ZoneDefGuid == this.Model.DefGuid) != null
            ).Select(a => a.field).ToList();
      }

      // This is reached with null only when m_Fields is null.
      if (targetFields == null)
      {
        targetFields = new List<RecognitionField>();
      }

      // never give an empty textblock as rectangle, use "-" instead
      if (targetFields.Count == 0)
      {
        targetFields.Add(new RecognitionField() { DBFieldName = "-" });
      }
      
      return targetFields;
    }

    public ElementsPanelVM ElementsPanelVM
    {
      get { return elementsPanelVM; }
    }

    public bool IsRecognizedTextEnabled
    {
      // True only when the panel allows editing recognized text and the property panel is enabled.
      get { return (!ElementsPanelVM.RecognizedTextIsReadOnly) && ElementsPanelVM.ElementPropertyPanelEnabled; }
    }

    public IPCElementModel<TDef, TElem> Model { get; protected set; }

    /// <summary>
    /// Name of the AnchorTypeText property.
    /// </summary>
    public const string AnchorTypeTextPropertyName = "AnchorTypeText";

    public string AnchorTypeText
    {
      get
      {
        // Non-zone elements, or elements with no definition, get empty text. For zones,
        // CustomPosition maps to "Custom" and any other anchor type maps to "Predefined".
        if (this.Model.Definition != null && this.Model is ZoneElementM)
        {
          var f = this.Model.Definition as SourceZoneDef;
          if (f.AnchorType == AnchorType.CustomPosition)
            return "Custom";
          else
            return "Predefined";
        }

        return "";
      }
    }

    public override string Name
    {
      get { return Model.Name; }
      set
      {
        Model.Name = value;
        // Raised here so that bindings refresh after the model's name is set through this view
        // model.
        RaisePropertyChanged("Name");
      }
    }

    /// <summary>
    /// Lets callers refresh bindings when the model's name was changed directly rather than through
    /// the setter.
    /// </summary>
    public void RaiseNameChanged()
    {
      RaisePropertyChanged("Name");
    }

    public string AssignmentsLabelText
    {
      get
      {
        // The label is chosen by graph type; any other graph type gets the placeholder text below.
        if (this.ElementsPanelVM.CurrentGraphVM.Graph is IndexingGraph)
        {
          return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtZoneFields");
        }
        else if (this.ElementsPanelVM.CurrentGraphVM.Graph is XmlGenerationGraph)
        {
          return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtZoneElements");
        }

        return "PLEASE EXTEND the PCElementVM.AssignmentsLabelText GETTER!";
      }      
    }

    public override Guid Guid
    {
      get { return Model.DefGuid; }
    }

    public List<XmlItem> TargetedXmlItems
    {
      get
      {
        var targetFields = new List<XmlItem>();

        // Only zone view models look up XML items; for them, an empty result becomes a single "-"
        // item, while other element types return an empty list.
        if (this is PCElementVM<ZoneDef, Zone>)
        {
          var pcZone = this as PCElementVM<ZoneDef, Zone>;

          targetFields = this.ElementsPanelVM.GetTargetedXmlItems(pcZone.Model.CfgElement);

          if (targetFields.Count == 0)
          {
            targetFields.Add(new XmlTextItem() { Description = "-" });
          }
        }
        return targetFields;
      }
    }

    /// <remarks>
    /// If a setter is implemented and property changes are trigger
    /// the designers often run in to 'XamlGypsyException'.
    /// see http://silverlight.net/forums/p/73826/202034.aspx 
    /// </remarks>
    public List<RecognitionField> AssignedFields
    {
      get
      {
        // Zones recompute their fields on each read; all other elements get a single "-"
        // placeholder.
        if (this.Model is ZoneElementM)
        {
          return PopulateFields();
        }

        var targetFields = new List<RecognitionField>();
        targetFields.Add(new RecognitionField() { DBFieldName = "-" });
        return targetFields;
      }
    }

    // call this to update all our dependent properties
    public void RaiseAssignmentsChanged()
    {
      // Both the lists and their joined strings are raised, because none of these values are
      // cached.
      RaisePropertyChanged("AssignedFields");
      RaisePropertyChanged("AssignedFieldsString");

      RaisePropertyChanged("TargetedXmlItems");
      RaisePropertyChanged("TargetedXmlItemsString");
    }

    /// <remarks>
    /// If a setter is implemented and property changes are trigger
    /// the designers often run in to 'XamlGypsyException'.
    /// see http://silverlight.net/forums/p/73826/202034.aspx 
    /// </remarks>
    public string AssignedFieldsString
    {
      get
      {
        String result = String.Empty;
        List<RecognitionField> targetFields = this.AssignedFields;

        // Labels are joined with "; ". For example, labels "A", "B" and "C" give "A; B; C", and an
        // empty list gives an empty string.
        if (targetFields.Count > 0)
          result = targetFields[0].DlgLabel;
        for (int i = 1; i < targetFields.Count; ++i)
          result += "; " + targetFields[i].DlgLabel;

        return result;
      }
    }

    /// <remarks>
    /// If a setter is implemented and property changes are trigger
    /// the designers often run in to 'XamlGypsyException'.
    /// see http://silverlight.net/forums/p/73826/202034.aspx 
    /// </remarks>
    public string TargetedXmlItemsString
    {
      get
      {
        String result = String.Empty;
        List<XmlItem> targetFields = this.TargetedXmlItems;

        // Uses the same joining as AssignedFieldsString; for non-zone elements the list is empty,
        // so the result is an empty string.
        if (targetFields.Count > 0)
          result = targetFields[0].Description;
        for (int i = 1; i < targetFields.Count; ++i)
          result += "; " + targetFields[i].Description;

        return result;
      }
    }

  }
}
