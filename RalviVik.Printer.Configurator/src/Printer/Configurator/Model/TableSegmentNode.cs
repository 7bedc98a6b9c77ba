/*
 * Shows one segment of a multipage table in a recognition graph, casting Graph to RecognitionGraph
 * throughout, so any other graph type throws InvalidCastException. Position setters hand the new
 * value to the graph's models instead of the base class: Top goes through EditorModel with the
 * graph index, and Left goes through RecognizeActConfig. The anchor indicator properties ask
 * RecognizeActConfig whether this segment is the first or last one, by its SegmentGuid. That
 * answer picks the brush, the number and the tooltip caption for the start and end anchors.
 */
using System.Windows.Media;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.Silverlight.GraphicalEditing4;
using Anchor = RalviVik.Jobs.Config.Anchor;

namespace RalviVik.Printer.Configurator.Model
{
  public class TableSegmentNode : TableZoneNode
  {
    /// <summary>
    /// Static brushes are shared by every instance. The start indicator uses green or blue, and the
    /// end indicator uses red or yellow.
    /// </summary>
    private static SolidColorBrush GreenBrush = new SolidColorBrush(Color.FromArgb(255, 56, 87, 35));

    private static SolidColorBrush RedBrush = new SolidColorBrush(Color.FromArgb(255, 192, 0, 0));

    private static SolidColorBrush BlueBrush = new SolidColorBrush(Color.FromArgb(255, 0, 112, 192));

    private static SolidColorBrush YellowBrush = new SolidColorBrush(Color.FromArgb(255, 255, 192, 0));

    private static SolidColorBrush BlackBrush = new SolidColorBrush(Colors.Black);

    private static SolidColorBrush WhiteBrush = new SolidColorBrush(Colors.White);

    public TableSegmentNode(Mode mode, ProcessType parentProcessType, ProcessDef parentProcess, TableZone tableZone, Graph graph)
      : base(mode, parentProcessType, parentProcess, tableZone, graph)
    {
    }

    /// <summary>
    /// Looks up the node type from the graph model's type by the "TableSegment" key.
    /// </summary>
    protected override NodeType GetNodeType()
    {
      return Graph.Model.Type.GetNodeType("TableSegment");
    }

    public override double Top
    {
      get
      {
        return base.Top;
      }
      // The getter still reads base.Top, so a new value appears there only through whatever
      // SetTableTop changes. Unlike Left, this call also passes Graph.Index.
      set
      {
        ((RecognitionGraph)Graph).EditorModel.SetTableTop(TableZone, value, Graph.Index);
        OnPropertyChanged("Top");
      }
    }

    public override double Left
    {
      get
      {
        return base.Left;
      }
      set
      {
        // Left is stored through RecognizeActConfig without a graph index.
        RecognitionGraph recognitionGraph = (RecognitionGraph)Graph;
        recognitionGraph.RecognizeActConfig.SetTableLeft(TableZone, value);
        OnPropertyChanged("Left");
      }
    }

    #region Multipage table.
    public override SolidColorBrush StartAnchorIndicatorForeground
    {
      get { return WhiteBrush; }
    }

    public override SolidColorBrush StartAnchorIndicatorBackground
    {
      get
      {
        RecognitionGraph recognitionGraph = (RecognitionGraph)Graph;
        // Green marks the segment the config reports as first, and every other segment gets blue.
        if (recognitionGraph.RecognizeActConfig.IsFirstTableSegment(TableZone.SegmentGuid))
        {
          return GreenBrush;
        }
        return BlueBrush;
      }
    }

    public override string StartAnchorIndicatorTooltip
    {
      get
      {
        // Builds a two-line tooltip: a localized caption, a newline, then the start anchor's name.
        string anchorName = string.Empty;
        RecognizeActConfig config = ((RecognitionGraph)Graph).RecognizeActConfig;
        TableZoneDef tableDef = config.GetTableZoneDef(TableZone.DefGuid);
        // For a custom anchor, Graph.Index selects this page's layout in Body.FaceLayouts to find
        // the anchor instance. Predefined corner types get a localized label instead.
        if (tableDef.AnchorType == AnchorType.Custom)
        {
          Anchor anchor = config.GetAnchor(tableDef.AnchorDefGuid, config.Body.FaceLayouts[Graph.Index]);
          AnchorDef anchorDef = config.GetAnchorDef(anchor);
          // A transient anchor definition shows the name of the definition it points to through
          // OriginalAnchorDefGuid. Only that one level is followed.
          if (anchorDef.IsTransient)
          {
            AnchorDef originalAnchorDef = config.GetAnchorDef(anchorDef.OriginalAnchorDefGuid);
            anchorName = originalAnchorDef.Name;
          }
          else
          {
            anchorName = anchorDef.Name;
          }
        }
        else
        {
          anchorName = GetPredefinedAnchorName(tableDef.AnchorType);
        }

        // The first segment gets the first-anchor caption, and all others get the other-pages
        // variant.
        if (config.IsFirstTableSegment(TableZone.SegmentGuid))
        {
          return App.Instance.Localization.GetLocalizedString("DWPC_EditMultipageTable_FirstAnchor") + "\n" + anchorName;
        }
        return App.Instance.Localization.GetLocalizedString("DWPC_EditMultipageTable_FirstAnchorOtherPages") + "\n" + anchorName;
      }
    }

    public override string StartAnchorIndicatorNumber
    {
      get
      {
        RecognitionGraph recognitionGraph = (RecognitionGraph)Graph;
        // Returns "1" for the first segment and "3" for every other segment.
        if (recognitionGraph.RecognizeActConfig.IsFirstTableSegment(TableZone.SegmentGuid))
        {
          return "1";
        }
        return "3";
      }
    }

    public override SolidColorBrush EndAnchorIndicatorForeground
    {
      get { return new SolidColorBrush(Colors.White); }
    }

    public override SolidColorBrush EndAnchorIndicatorBackground
    {
      get
      {
        RecognitionGraph recognitionGraph = (RecognitionGraph)Graph;
        // Red marks the segment the config reports as last, and every other segment gets yellow.
        if (recognitionGraph.RecognizeActConfig.IsLastTableSegment(TableZone.SegmentGuid))
        {
          return RedBrush;
        }
        return YellowBrush;
      }
    }

    public override string EndAnchorIndicatorTooltip
    {
      get
      {
        // Follows the same steps as the start tooltip, but uses EndAnchorType, EndAnchorDefGuid
        // and IsLastTableSegment.
        string anchorName = string.Empty;
        RecognizeActConfig config = ((RecognitionGraph)Graph).RecognizeActConfig;
        TableZoneDef tableDef = config.GetTableZoneDef(TableZone.DefGuid);
        if (tableDef.EndAnchorType == AnchorType.Custom)
        {
          Anchor anchor = config.GetAnchor(tableDef.EndAnchorDefGuid, config.Body.FaceLayouts[Graph.Index]);
          AnchorDef anchorDef = config.GetAnchorDef(anchor);
          if (anchorDef.IsTransient)
          {
            AnchorDef originalAnchorDef = config.GetAnchorDef(anchorDef.OriginalAnchorDefGuid);
            anchorName = originalAnchorDef.Name;
          }
          else
          {
            anchorName = anchorDef.Name;
          }
        }
        else
        {
          anchorName = GetPredefinedAnchorName(tableDef.EndAnchorType);
        }

        if (config.IsLastTableSegment(TableZone.SegmentGuid))
        {
          return App.Instance.Localization.GetLocalizedString("DWPC_EditMultipageTable_LastAnchor") + "\n" + anchorName;
        }
        return App.Instance.Localization.GetLocalizedString("DWPC_EditMultipageTable_LastAnchorOtherPages") + "\n" + anchorName;
      }
    }

    public override string EndAnchorIndicatorNumber
    {
      get
      {
        RecognitionGraph recognitionGraph = (RecognitionGraph)Graph;
        // Returns "2" for the last segment and "4" for every other segment.
        if (recognitionGraph.RecognizeActConfig.IsLastTableSegment(TableZone.SegmentGuid))
        {
          return "2";
        }
        return "4";
      }
    }

    /// <summary>
    /// Maps the four corner anchor types to localized labels. Any other value falls back to the
    /// unlocalized text "Custom anchor". Both tooltips call this only when the type is not Custom.
    /// </summary>
    private string GetPredefinedAnchorName(AnchorType anchorType)
    {
      switch (anchorType)
      {
        case AnchorType.TopLeft:
          return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtTopLeft");
        case AnchorType.TopRight:
          return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtTopRight");
        case AnchorType.BottomLeft:
          return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtBottomLeft");
        case AnchorType.BottomRight:
          return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtBottomRight");
        default:
          return "Custom anchor";
      }
    }
    #endregion Multipage table.
  }
}
