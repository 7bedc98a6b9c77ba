/*
 * Names the string resources with one enum value per resource. The members above the alias block
 * have distinct implicit values counted from zero. Each member in the alias block reuses the value
 * of an earlier member. Because aliases share values, code that keys on the numeric value reaches
 * the same resource through either name.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// This enum defines the names of the string resources. 
    /// The names are used to access the string resources.
    /// </summary>
    public enum StringName
    {
        /// <summary>
        /// The names are passed to GetTranslation, so renaming a member changes the resource that
        /// is looked up. Each tooltip is paired with a SecText entry for its secondary text.
        /// </summary>
        SelectTooltip,
        SelectTooltipSecText,
        DeleteTooltip,
        DeleteTooltipSecText,
        ZoomInTooltip,
        ZoomInTooltipSecText,
        ZoomOutTooltip,
        ZoomOutTooltipSecText,
        ZoomToFitPageTooltip,
        ZoomToFitPageTooltipSecText,
        ZoomToFitWidthTooltip,
        ZoomToFitWidthTooltipSecText,
        CurrentZoomRateTooltip,
        CurrentZoomRateTooltipSecText,
        PanTooltip,
        PanTooltipSecText,
        AddNodeTooltip,
        AddNodeTooltipSecText,
        AddLinkTooltip,
        AddLinkTooltipSecText,
        RefreshGraphTooltip,
        RefreshGraphTooltipSecText,

        SetSampleDocumentTooltip,
        SetSampleDocumentTooltipSecText,

        /// <summary>
        /// From here to AppendChildTooltip the entries are menu or label texts and have no SecText
        /// partner, unlike the tooltips above.
        /// </summary>
        AddFromWebBasketMenuItemText,
        AddFromFileSystemMenuItemText,
        NoSampleDocAssignedText,
        NoSampleDocAssignedLinkText,

        AppendChildTooltip,
        // Members the Printer Configurator (004) names.
        ToolButtonSelectToolTip = SelectTooltip,
        /// <summary>
        /// Each alias is set to the member it names, not to a number, so inserting members above
        /// keeps every alias in step. Enum.ToString on a shared value may return either name.
        /// </summary>
        ToolButtonSelectToolTipHelp = SelectTooltipSecText,
        ToolButtonDeleteToolTip = DeleteTooltip,
        ToolButtonDeleteToolTipHelp = DeleteTooltipSecText,
        ToolButtonZoomInToolTip = ZoomInTooltip,
        ToolButtonZoomInToolTipHelp = ZoomInTooltipSecText,
        ToolButtonZoomOutToolTip = ZoomOutTooltip,
        ToolButtonZoomOutToolTipHelp = ZoomOutTooltipSecText,
        ToolButtonZoomToFitPageToolTip = ZoomToFitPageTooltip,
        ToolButtonZoomToFitPageToolTipHelp = ZoomToFitPageTooltipSecText,
        ToolButtonZoomToFitWidthToolTip = ZoomToFitWidthTooltip,
        ToolButtonZoomToFitWidthToolTipHelp = ZoomToFitWidthTooltipSecText,
        ToolButtonCurrentZoomRateToolTip = CurrentZoomRateTooltip,
        ToolButtonCurrentZoomRateToolTipHelp = CurrentZoomRateTooltipSecText,
        ToolButtonPanToolTip = PanTooltip,
        ToolButtonPanToolTipHelp = PanTooltipSecText,
        ToolButtonCreateToolTip = AddNodeTooltip,
        ToolButtonCreateToolTipHelp = AddNodeTooltipSecText,
        /// <summary>
        /// Three names share AddNodeTooltipSecText's value: ToolButtonCreateToolTipHelp,
        /// ToolTipAddElement and tooltipAddNode.
        /// </summary>
        ToolTipAddElement = AddNodeTooltipSecText,
        tooltipAddNode = AddNodeTooltipSecText,
        /// <summary>
        /// The RecognizeAll aliases map to the refresh-graph resources.
        /// </summary>
        ToolButtonRecognizeAllToolTip = RefreshGraphTooltip,
        ToolButtonRecognizeAllToolTipHelp = RefreshGraphTooltipSecText,
        ToolButtonSetSampleDocumentToolTip = SetSampleDocumentTooltip,
        ToolButtonSetSampleDocumentToolTipHelp = SetSampleDocumentTooltipSecText,
        MenuItem_Separate_SetSampleDocFromFile = AddFromFileSystemMenuItemText,
        MenuItem_Separate_SetSampleDocFromBasket = AddFromWebBasketMenuItemText,
        Label_NoSampleDocument = NoSampleDocAssignedText,
        HyperlinkButton_NoSampleDocument = NoSampleDocAssignedLinkText,
        /// <summary>
        /// The append-column alias has no help counterpart, because AppendChildTooltip has no
        /// SecText member.
        /// </summary>
        ToolButtonAppendColumnToolTip = AppendChildTooltip,
    }
}
