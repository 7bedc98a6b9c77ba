using System;
using System.Text;
using System.Windows;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using RalviVik.Silverlight.SCConfigurator.Resources;
using RalviVik.Silverlight.Common;

namespace RalviVik.Silverlight.SCConfigurator.Resources
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class LanguageResources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal LanguageResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("RalviVik.Silverlight.SCConfigurator.Resources.LanguageResources", typeof(LanguageResources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        #region --- String resources -----------------------------------------
        public static String Configurator_AppView_btnNextText
        {
            get { return ResourceManager.GetString("Configurator_AppView_btnNextText", resourceCulture); }
        }

        public static String Configurator_AppView_btnPreviousText
        {
            get { return ResourceManager.GetString("Configurator_AppView_btnPreviousText", resourceCulture); }
        }

        public static String Configurator_AppView_btnSaveAndCloseText
        {
            get { return ResourceManager.GetString("Configurator_AppView_btnSaveAndCloseText", resourceCulture); }
        }

        public static String Configurator_AppView_DropDownButtonContextItemClose
        {
            get { return ResourceManager.GetString("Configurator_AppView_DropDownButtonContextItemClose", resourceCulture); }
        }

        public static String Configurator_AppView_DropDownButtonContextItemExport
        {
            get { return ResourceManager.GetString("Configurator_AppView_DropDownButtonContextItemExport", resourceCulture); }
        }

        public static String Configurator_AppView_DropDownButtonContextItemImport
        {
            get { return ResourceManager.GetString("Configurator_AppView_DropDownButtonContextItemImport", resourceCulture); }
        }

        public static String Configurator_AppView_DropDownButtonContextItemNewIndex
        {
            get { return ResourceManager.GetString("Configurator_AppView_DropDownButtonContextItemNewIndex", resourceCulture); }
        }

        public static String Configurator_AppView_DropDownButtonContextItemNewSearch
        {
            get { return ResourceManager.GetString("Configurator_AppView_DropDownButtonContextItemNewSearch", resourceCulture); }
        }

        public static String Configurator_AppView_DropDownButtonContextItemSave
        {
            get { return ResourceManager.GetString("Configurator_AppView_DropDownButtonContextItemSave", resourceCulture); }
        }

        public static String Configurator_AppView_DropDownButtonContextItemSaveAndClose
        {
            get { return ResourceManager.GetString("Configurator_AppView_DropDownButtonContextItemSaveAndClose", resourceCulture); }
        }

        public static String Configurator_AppView_DropDownButtonContextItemSaveAs
        {
            get { return ResourceManager.GetString("Configurator_AppView_DropDownButtonContextItemSaveAs", resourceCulture); }
        }

        public static String Configurator_AppView_DropDownButtonText
        {
            get { return ResourceManager.GetString("Configurator_AppView_DropDownButtonText", resourceCulture); }
        }

        public static String Configurator_AppView_NavigationPanelItemCaptureScreen
        {
            get { return ResourceManager.GetString("Configurator_AppView_NavigationPanelItemCaptureScreen", resourceCulture); }
        }

        public static String Configurator_AppView_NavigationPanelItemConnect
        {
            get { return ResourceManager.GetString("Configurator_AppView_NavigationPanelItemConnect", resourceCulture); }
        }

        public static String Configurator_AppView_NavigationPanelItemStart
        {
            get { return ResourceManager.GetString("Configurator_AppView_NavigationPanelItemStart", resourceCulture); }
        }

        public static String Configurator_AppView_NavigationPanelItemTargetDialog
        {
            get { return ResourceManager.GetString("Configurator_AppView_NavigationPanelItemTargetDialog", resourceCulture); }
        }

        public static String Configurator_AppView_NavigationPanelItemTestAndAssign
        {
            get { return ResourceManager.GetString("Configurator_AppView_NavigationPanelItemTestAndAssign", resourceCulture); }
        }

        public static String Configurator_AppView_txtCurrentConfiguration
        {
            get { return ResourceManager.GetString("Configurator_AppView_txtCurrentConfiguration", resourceCulture); }
        }

        public static String Configurator_AppView_txtShowDemo
        {
            get { return ResourceManager.GetString("Configurator_AppView_txtShowDemo", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_AdvancedExpandHeader
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_AdvancedExpandHeader", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_btnCancel
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_btnCancel", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_btnNo
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_btnNo", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_btnYes
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_btnYes", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_chBoxIsActive
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_chBoxIsActive", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_lblDescription
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_lblDescription", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_lblName
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_lblName", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_TitleSmartIndex
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_TitleSmartIndex", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_TitleSmartSearch
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_TitleSmartSearch", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_TitleSmartStore
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_TitleSmartStore", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_txtConfiguratorNotExecutable
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_txtConfiguratorNotExecutable", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_txtHotkeyInfo
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_txtHotkeyInfo", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_txtKey
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_txtKey", resourceCulture); }
        }

        public static String Configurator_AskToSaveDialog_txtModifier
        {
            get { return ResourceManager.GetString("Configurator_AskToSaveDialog_txtModifier", resourceCulture); }
        }

        public static String Configurator_CapturePage_btnCaptureScreen_InstructionsText
        {
            get { return ResourceManager.GetString("Configurator_CapturePage_btnCaptureScreen_InstructionsText", resourceCulture); }
        }

        public static String Configurator_CapturePage_btnCaptureScreen_StartCaptureNowText
        {
            get { return ResourceManager.GetString("Configurator_CapturePage_btnCaptureScreen_StartCaptureNowText", resourceCulture); }
        }

        public static String Configurator_CapturePage_bulletItem1
        {
            get { return ResourceManager.GetString("Configurator_CapturePage_bulletItem1", resourceCulture); }
        }

        public static String Configurator_CapturePage_bulletItem2
        {
            get { return ResourceManager.GetString("Configurator_CapturePage_bulletItem2", resourceCulture); }
        }

        public static String Configurator_CapturePage_bulletItem3
        {
            get { return ResourceManager.GetString("Configurator_CapturePage_bulletItem3", resourceCulture); }
        }

        public static String Configurator_CapturePage_chkBxClipboardOnly
        {
            get { return ResourceManager.GetString("Configurator_CapturePage_chkBxClipboardOnly", resourceCulture); }
        }

        public static String Configurator_CapturePage_txtPleaseFollow
        {
            get { return ResourceManager.GetString("Configurator_CapturePage_txtPleaseFollow", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_cbxTitlesCanDiffer
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_cbxTitlesCanDiffer", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_cbxTitlesMatch
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_cbxTitlesMatch", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_chkBxClipboardOnly
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_chkBxClipboardOnly", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_infoExpressionDoesntMatch
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_infoExpressionDoesntMatch", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_infoExpressionMatch
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_infoExpressionMatch", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_infoExpressionNoWildcardsOnly
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_infoExpressionNoWildcardsOnly", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_OCRComboBoxEmptyItem
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_OCRComboBoxEmptyItem", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtCaptureAgain
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtCaptureAgain", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtClientArea
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtClientArea", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtClientHeight
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtClientHeight", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtClientWidth
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtClientWidth", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtClientX
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtClientX", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtClientY
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtClientY", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtDefaultOCRSettings
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtDefaultOCRSettings", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtDefaultTechnology
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtDefaultTechnology", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtHeight
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtHeight", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtIgnoreDialogSize
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtIgnoreDialogSize", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtInfoLabelOnTop
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtInfoLabelOnTop", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtInfoLabelOnTop_SI
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtInfoLabelOnTop_SI", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtProperties
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtProperties", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtResolution
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtResolution", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtSearchCriteriaInformation
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtSearchCriteriaInformation", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtWidth
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtWidth", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtWindowIdentification
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtWindowIdentification", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtWindowIsIdentifiedWhen
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtWindowIsIdentifiedWhen", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtWindowSize
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtWindowSize", resourceCulture); }
        }

        public static String Configurator_ConfigurePage_txtWindowTitle
        {
            get { return ResourceManager.GetString("Configurator_ConfigurePage_txtWindowTitle", resourceCulture); }
        }

        public static String Configurator_ConfirmDialog_btnNo
        {
            get { return ResourceManager.GetString("Configurator_ConfirmDialog_btnNo", resourceCulture); }
        }

        public static String Configurator_ConfirmDialog_btnYes
        {
            get { return ResourceManager.GetString("Configurator_ConfirmDialog_btnYes", resourceCulture); }
        }

        public static String Configurator_ConnectPage_DragEntriesHint
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_DragEntriesHint", resourceCulture); }
        }

        public static String Configurator_ConnectPage_DynamicEntryFromDlg
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_DynamicEntryFromDlg", resourceCulture); }
        }

        public static String Configurator_ConnectPage_DynamicEntryFromFC
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_DynamicEntryFromFC", resourceCulture); }
        }

        public static String Configurator_ConnectPage_EditorTabsheet_chkShowAllAssignments
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_EditorTabsheet_chkShowAllAssignments", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_hdrElement
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_hdrElement", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_hdrField
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_hdrField", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_hdrType
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_hdrType", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_noneOption
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_noneOption", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtAllElements
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtAllElements", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtAnchor
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtAnchor", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtAnchorName
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtAnchorName", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtAnchorTechnology
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtAnchorTechnology", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtAnchorText
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtAnchorText", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtButtonCaption
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtButtonCaption", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtButtonIcon
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtButtonIcon", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtButtonName
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtButtonName", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtCurrentSelection
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtCurrentSelection", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtElements
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtElements", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtHeight
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtHeight", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtItemZone
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtItemZone", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtLayout
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtLayout", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtLeft
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtLeft", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtListZone
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtListZone", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtLowerLeftCorner
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtLowerLeftCorner", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtLowerRightCorner
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtLowerRightCorner", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtPosition
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtPosition", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtSmartConnectButton
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtSmartConnectButton", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtTop
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtTop", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtUpperLeftCorner
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtUpperLeftCorner", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtUpperRightCorner
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtUpperRightCorner", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtWidth
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtWidth", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtZoneAnchor
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtZoneAnchor", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtZoneFields
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtZoneFields", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtZoneName
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtZoneName", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtZoneTechnology
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtZoneTechnology", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ElementsTabsheet_txtZoneText
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ElementsTabsheet_txtZoneText", resourceCulture); }
        }

        public static String Configurator_ConnectPage_EntriesSummary
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_EntriesSummary", resourceCulture); }
        }

        public static String Configurator_ConnectPage_FieldMayNotBeEmpty
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_FieldMayNotBeEmpty", resourceCulture); }
        }

        public static String Configurator_ConnectPage_FieldNotWritable
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_FieldNotWritable", resourceCulture); }
        }

        public static String Configurator_ConnectPage_FieldPanel_chkFieldMyBeEmpty
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_FieldPanel_chkFieldMyBeEmpty", resourceCulture); }
        }

        public static String Configurator_ConnectPage_FieldPanel_txtSeparator
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_FieldPanel_txtSeparator", resourceCulture); }
        }

        public static String Configurator_ConnectPage_FieldPopulatedByConfig
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_FieldPopulatedByConfig", resourceCulture); }
        }

        public static String Configurator_ConnectPage_FieldPredefined
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_FieldPredefined", resourceCulture); }
        }

        public static String Configurator_ConnectPage_FieldPredefinedAndLocked
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_FieldPredefinedAndLocked", resourceCulture); }
        }

        public static String Configurator_ConnectPage_FieldsTabsheet_txtFields
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_FieldsTabsheet_txtFields", resourceCulture); }
        }

        public static String Configurator_ConnectPage_FixedEntryFromDlg
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_FixedEntryFromDlg", resourceCulture); }
        }

        public static String Configurator_ConnectPage_FixedEntryFromFC
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_FixedEntryFromFC", resourceCulture); }
        }

        public static String Configurator_ConnectPage_MissingFieldEntries
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_MissingFieldEntries", resourceCulture); }
        }

        public static String Configurator_ConnectPage_MissingFieldEntries_sec1
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_MissingFieldEntries_sec1", resourceCulture); }
        }

        public static String Configurator_ConnectPage_MissingFieldEntries_sec2
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_MissingFieldEntries_sec2", resourceCulture); }
        }

        public static String Configurator_ConnectPage_NoZoneDetected
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_NoZoneDetected", resourceCulture); }
        }

        public static String Configurator_ConnectPage_OverwriteHint
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_OverwriteHint", resourceCulture); }
        }

        public static String Configurator_ConnectPage_OverwriteHint_pl
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_OverwriteHint_pl", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_AddLink
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_AddLink", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_AddNode
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_AddNode", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_Delete
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_Delete", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_Delete_Tooltip_SecondRow
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_Delete_Tooltip_SecondRow", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_Pan
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_Pan", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_Pan_Tooltip_SecondRow
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_Pan_Tooltip_SecondRow", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_RecognizeAll
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_RecognizeAll", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_RecognizeAll_SecondRow
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_RecognizeAll_SecondRow", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_Select
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_Select", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_Select_Tooltip_SecondRow
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_Select_Tooltip_SecondRow", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_ZoomIn
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_ZoomIn", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_ZoomIn_Tooltip_SecondRow
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_ZoomIn_Tooltip_SecondRow", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_ZoomOut
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_ZoomOut", resourceCulture); }
        }

        public static String Configurator_ConnectPage_Tools_ZoomOut_Tooltip_SecondRow
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_Tools_ZoomOut_Tooltip_SecondRow", resourceCulture); }
        }

        public static String Configurator_ConnectPage_txtEmptyZone
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_txtEmptyZone", resourceCulture); }
        }

        public static String Configurator_ConnectPage_txtEntryForField
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_txtEntryForField", resourceCulture); }
        }

        public static String Configurator_ConnectPage_txtFixedEntry
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_txtFixedEntry", resourceCulture); }
        }

        public static String Configurator_ConnectPage_ZoneAlreadyExists
        {
            get { return ResourceManager.GetString("Configurator_ConnectPage_ZoneAlreadyExists", resourceCulture); }
        }

        public static String Configurator_DefineDateFormatDialog_txtCannotBeParsed
        {
            get { return ResourceManager.GetString("Configurator_DefineDateFormatDialog_txtCannotBeParsed", resourceCulture); }
        }

        public static String Configurator_DefineDateFormatDialog_txtCustomPattern
        {
            get { return ResourceManager.GetString("Configurator_DefineDateFormatDialog_txtCustomPattern", resourceCulture); }
        }

        public static String Configurator_DefineDateFormatDialog_txtDateFormat
        {
            get { return ResourceManager.GetString("Configurator_DefineDateFormatDialog_txtDateFormat", resourceCulture); }
        }

        public static String Configurator_DefineDateFormatDialog_txtRegion
        {
            get { return ResourceManager.GetString("Configurator_DefineDateFormatDialog_txtRegion", resourceCulture); }
        }

        public static String Configurator_DefineDateFormatDialog_txtSample
        {
            get { return ResourceManager.GetString("Configurator_DefineDateFormatDialog_txtSample", resourceCulture); }
        }

        public static String Configurator_DefineDateFormatDialog_txtTitle
        {
            get { return ResourceManager.GetString("Configurator_DefineDateFormatDialog_txtTitle", resourceCulture); }
        }

        public static String Configurator_DefineNumberDialog_txtDecimalSymbol
        {
            get { return ResourceManager.GetString("Configurator_DefineNumberDialog_txtDecimalSymbol", resourceCulture); }
        }

        public static String Configurator_DefineNumberDialog_txtDigitsAfterDecimal
        {
            get { return ResourceManager.GetString("Configurator_DefineNumberDialog_txtDigitsAfterDecimal", resourceCulture); }
        }

        public static String Configurator_DefineNumberDialog_txtDigitsAfterSymbol
        {
            get { return ResourceManager.GetString("Configurator_DefineNumberDialog_txtDigitsAfterSymbol", resourceCulture); }
        }

        public static String Configurator_DefineNumberDialog_txtGroupSeparator
        {
            get { return ResourceManager.GetString("Configurator_DefineNumberDialog_txtGroupSeparator", resourceCulture); }
        }

        public static String Configurator_DefineNumberDialog_txtNegativeSymbol
        {
            get { return ResourceManager.GetString("Configurator_DefineNumberDialog_txtNegativeSymbol", resourceCulture); }
        }

        public static String Configurator_DefineNumberDialog_txtRegion
        {
            get { return ResourceManager.GetString("Configurator_DefineNumberDialog_txtRegion", resourceCulture); }
        }

        public static String Configurator_DefineNumberDialog_txtSample
        {
            get { return ResourceManager.GetString("Configurator_DefineNumberDialog_txtSample", resourceCulture); }
        }

        public static String Configurator_DefineNumberDialog_txtTitle
        {
            get { return ResourceManager.GetString("Configurator_DefineNumberDialog_txtTitle", resourceCulture); }
        }

        public static String Configurator_DefineNumberFormatDialog_txtCannotBeParsed
        {
            get { return ResourceManager.GetString("Configurator_DefineNumberFormatDialog_txtCannotBeParsed", resourceCulture); }
        }

        public static String Configurator_DuplicateConfigurationDialog_btnApply
        {
            get { return ResourceManager.GetString("Configurator_DuplicateConfigurationDialog_btnApply", resourceCulture); }
        }

        public static String Configurator_DuplicateConfigurationDialog_btnCancel
        {
            get { return ResourceManager.GetString("Configurator_DuplicateConfigurationDialog_btnCancel", resourceCulture); }
        }

        public static String Configurator_DuplicateConfigurationDialog_txtCopy
        {
            get { return ResourceManager.GetString("Configurator_DuplicateConfigurationDialog_txtCopy", resourceCulture); }
        }

        public static String Configurator_EditConfigurationDialog_TitleSmartIndex
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationDialog_TitleSmartIndex", resourceCulture); }
        }

        public static String Configurator_EditConfigurationDialog_TitleSmartSearch
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationDialog_TitleSmartSearch", resourceCulture); }
        }

        public static String Configurator_EditConfigurationDialog_TitleSmartStore
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationDialog_TitleSmartStore", resourceCulture); }
        }

        public static String Configurator_EditConfigurationProperties_btnCancel
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationProperties_btnCancel", resourceCulture); }
        }

        public static String Configurator_EditConfigurationProperties_btnSave
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationProperties_btnSave", resourceCulture); }
        }

        public static String Configurator_EditConfigurationProperties_chBoxIsActive
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationProperties_chBoxIsActive", resourceCulture); }
        }

        public static String Configurator_EditConfigurationProperties_lblDescription
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationProperties_lblDescription", resourceCulture); }
        }

        public static String Configurator_EditConfigurationProperties_lblDialogName
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationProperties_lblDialogName", resourceCulture); }
        }

        public static String Configurator_EditConfigurationProperties_lblName
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationProperties_lblName", resourceCulture); }
        }

        public static String Configurator_EditConfigurationProperties_Title
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationProperties_Title", resourceCulture); }
        }

        public static String Configurator_EditConfigurationProperties_txtConfigurationProperties
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationProperties_txtConfigurationProperties", resourceCulture); }
        }

        public static String Configurator_EditConfigurationProperties_txtConfiguratorNotExecutable
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationProperties_txtConfiguratorNotExecutable", resourceCulture); }
        }

        public static String Configurator_EditConfigurationProperties_txtHotKeyInfo
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationProperties_txtHotKeyInfo", resourceCulture); }
        }

        public static String Configurator_EditConfigurationProperties_txtKey
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationProperties_txtKey", resourceCulture); }
        }

        public static String Configurator_EditConfigurationProperties_txtModifier
        {
            get { return ResourceManager.GetString("Configurator_EditConfigurationProperties_txtModifier", resourceCulture); }
        }

        public static String Configurator_ErrorMessages_AnchorAlreadyExisting_MI
        {
            get { return ResourceManager.GetString("Configurator_ErrorMessages_AnchorAlreadyExisting_MI", resourceCulture); }
        }

        public static String Configurator_ErrorMessages_AnchorAlreadyExisting_SI
        {
            get { return ResourceManager.GetString("Configurator_ErrorMessages_AnchorAlreadyExisting_SI", resourceCulture); }
        }

        public static String Configurator_ErrorMessages_LocateElement
        {
            get { return ResourceManager.GetString("Configurator_ErrorMessages_LocateElement", resourceCulture); }
        }

        public static String Configurator_ErrorMessages_MultipleAnchor
        {
            get { return ResourceManager.GetString("Configurator_ErrorMessages_MultipleAnchor", resourceCulture); }
        }

        public static String Configurator_ErrorMessages_MultipleAnchorOccurrences_MI
        {
            get { return ResourceManager.GetString("Configurator_ErrorMessages_MultipleAnchorOccurrences_MI", resourceCulture); }
        }

        public static String Configurator_ErrorMessages_MultipleAnchorOccurrences_SI
        {
            get { return ResourceManager.GetString("Configurator_ErrorMessages_MultipleAnchorOccurrences_SI", resourceCulture); }
        }

        public static String Configurator_ErrorMessages_RecognizeZone
        {
            get { return ResourceManager.GetString("Configurator_ErrorMessages_RecognizeZone", resourceCulture); }
        }

        public static String Configurator_ErrorMessages_RedundantAnchors
        {
            get { return ResourceManager.GetString("Configurator_ErrorMessages_RedundantAnchors", resourceCulture); }
        }

        public static String Configurator_ErrorMessages_RedundantAnchors_MI
        {
            get { return ResourceManager.GetString("Configurator_ErrorMessages_RedundantAnchors_MI", resourceCulture); }
        }

        public static String Configurator_ErrorMessages_RedundantAnchors_SI
        {
            get { return ResourceManager.GetString("Configurator_ErrorMessages_RedundantAnchors_SI", resourceCulture); }
        }

        public static String Configurator_ErrorMessages_SmartConnectTimeout
        {
            get { return ResourceManager.GetString("Configurator_ErrorMessages_SmartConnectTimeout", resourceCulture); }
        }

        public static String Configurator_FixedValueDialiogs_btnApply
        {
            get { return ResourceManager.GetString("Configurator_FixedValueDialiogs_btnApply", resourceCulture); }
        }

        public static String Configurator_FixedValueDialiogs_btnCancel
        {
            get { return ResourceManager.GetString("Configurator_FixedValueDialiogs_btnCancel", resourceCulture); }
        }

        public static String Configurator_FixedValueDialiogs_DynamicEntry
        {
            get { return ResourceManager.GetString("Configurator_FixedValueDialiogs_DynamicEntry", resourceCulture); }
        }

        public static String Configurator_FixedValueDialiogs_Entry
        {
            get { return ResourceManager.GetString("Configurator_FixedValueDialiogs_Entry", resourceCulture); }
        }

        public static String Configurator_FixedValueDialiogs_EntryType
        {
            get { return ResourceManager.GetString("Configurator_FixedValueDialiogs_EntryType", resourceCulture); }
        }

        public static String Configurator_FixedValueDialiogs_FixedEntry
        {
            get { return ResourceManager.GetString("Configurator_FixedValueDialiogs_FixedEntry", resourceCulture); }
        }

        public static String Configurator_FixedValueDialog_EnterKeywordsHint
        {
            get { return ResourceManager.GetString("Configurator_FixedValueDialog_EnterKeywordsHint", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_Anchor
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_Anchor", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_Anchor_Tooltip_SecondRow
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_Anchor_Tooltip_SecondRow", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_AskForUnlockMain
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_AskForUnlockMain", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_AskForUnlockSecondary
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_AskForUnlockSecondary", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_AskForUnlockTitle
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_AskForUnlockTitle", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_btnApply
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_btnApply", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_btnCancel
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_btnCancel", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_btnNo
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_btnNo", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_btnOK
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_btnOK", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_btnYes
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_btnYes", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_Disabled
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_Disabled", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_DuplicateName
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_DuplicateName", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_Enabled
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_Enabled", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_Field_From
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_Field_From", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_Field_To
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_Field_To", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_FieldZone
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_FieldZone", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_FieldZone_Tooltip_SecondRow
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_FieldZone_Tooltip_SecondRow", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_SmartConnectButton
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_SmartConnectButton", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_SmartConnectButton_Tooltip_SecondRow
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_SmartConnectButton_Tooltip_SecondRow", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_SmartConnectName
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_SmartConnectName", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_TableZone
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_TableZone", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_TableZone_Tooltip_SecondRow
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_TableZone_Tooltip_SecondRow", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_technologyNative
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_technologyNative", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_technologyOcr
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_technologyOcr", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_titleError
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_titleError", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_titleInfo
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_titleInfo", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_titleProcessing
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_titleProcessing", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_titleQuestion
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_titleQuestion", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_titleWarning
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_titleWarning", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_txtDateCannotBeParsed
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_txtDateCannotBeParsed", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_txtDisabled
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_txtDisabled", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_txtDpi
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_txtDpi", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_txtEnabled
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_txtEnabled", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_txtHeight
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_txtHeight", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_txtInfoDialog
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_txtInfoDialog", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_txtNone
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_txtNone", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_txtNotAssigned
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_txtNotAssigned", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_txtPx
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_txtPx", resourceCulture); }
        }

        public static String Configurator_GeneralStrings_txtWidth
        {
            get { return ResourceManager.GetString("Configurator_GeneralStrings_txtWidth", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AnchorNotFound_MI
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AnchorNotFound_MI", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AnchorNotFound_SI
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AnchorNotFound_SI", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AskToDeleteConfiguration_MI
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AskToDeleteConfiguration_MI", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AskToDeleteConfigurationWithParam
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AskToDeleteConfigurationWithParam", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AskToDeleteConnection_MI
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AskToDeleteConnection_MI", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AskToDeleteConnection_SI
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AskToDeleteConnection_SI", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AskToSaveBeforeClose
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AskToSaveBeforeClose", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AskToSaveBeforeCloseTitle
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AskToSaveBeforeCloseTitle", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AskToSaveBeforeOpeningNewOne
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AskToSaveBeforeOpeningNewOne", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AskToSaveBeforeStartNewOne
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AskToSaveBeforeStartNewOne", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AskToSaveWhenNotValid
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AskToSaveWhenNotValid", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AskToSaveWhenNotValid_MI
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AskToSaveWhenNotValid_MI", resourceCulture); }
        }

        public static String Configurator_PopupMessages_AskToSaveWhenNotValidTitle
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_AskToSaveWhenNotValidTitle", resourceCulture); }
        }

        public static String Configurator_PopupMessages_CannotUnassignCurrentUser
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_CannotUnassignCurrentUser", resourceCulture); }
        }

        public static String Configurator_PopupMessages_CommunicationErrorTitle
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_CommunicationErrorTitle", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ConfigImportError
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ConfigImportError", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ConfigImportError_sec
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ConfigImportError_sec", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ConfigurationOverwriteConfirmMessage
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ConfigurationOverwriteConfirmMessage", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ConfigurationOverwriteMainInstruction
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ConfigurationOverwriteMainInstruction", resourceCulture); }
        }

        public static String Configurator_PopupMessages_CopyConfiguration_Title
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_CopyConfiguration_Title", resourceCulture); }
        }

        public static String Configurator_PopupMessages_EditConfigurations_Title
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_EditConfigurations_Title", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorConfigurtionDeleted
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorConfigurtionDeleted", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorConfigurtionLocked
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorConfigurtionLocked", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorConfigurtionLockedInfo
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorConfigurtionLockedInfo", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorDeleteConfigurtionLocked
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorDeleteConfigurtionLocked", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorDetails
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorDetails", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorNoConfigToExport
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorNoConfigToExport", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorNoConfigToExport_sec
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorNoConfigToExport_sec", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorSessionExpired
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorSessionExpired", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorSessionExpiredInfo
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorSessionExpiredInfo", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorSessionExpiredTitle
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorSessionExpiredTitle", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorSmartConnectTimeout
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorSmartConnectTimeout", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorUnLock
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorUnLock", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorUnLockInfo
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorUnLockInfo", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ErrorUserDidNotRespond
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ErrorUserDidNotRespond", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ExportError
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ExportError", resourceCulture); }
        }

        public static String Configurator_PopupMessages_ExportError_sec
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_ExportError_sec", resourceCulture); }
        }

        public static String Configurator_PopupMessages_GeneralError
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_GeneralError", resourceCulture); }
        }

        public static String Configurator_PopupMessages_NameNotUniqueMainInstruction
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_NameNotUniqueMainInstruction", resourceCulture); }
        }

        public static String Configurator_PopupMessages_NameOfConfigurationsNotUniqe
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_NameOfConfigurationsNotUniqe", resourceCulture); }
        }

        public static String Configurator_PopupMessages_RecognitionErrors_MI
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_RecognitionErrors_MI", resourceCulture); }
        }

        public static String Configurator_PopupMessages_RecognitionErrors_SI
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_RecognitionErrors_SI", resourceCulture); }
        }

        public static String Configurator_PopupMessages_RuntimePingTimeoutExpired
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_RuntimePingTimeoutExpired", resourceCulture); }
        }

        public static String Configurator_PopupMessages_RuntimePingTimeoutMainInstruction
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_RuntimePingTimeoutMainInstruction", resourceCulture); }
        }

        public static String Configurator_PopupMessages_SaveConfigurations_Title
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_SaveConfigurations_Title", resourceCulture); }
        }

        public static String Configurator_PopupMessages_SizesDifferConfirm
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_SizesDifferConfirm", resourceCulture); }
        }

        public static String Configurator_PopupMessages_SizesDifferMainInstruction
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_SizesDifferMainInstruction", resourceCulture); }
        }

        public static String Configurator_PopupMessages_TestResults_Title
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_TestResults_Title", resourceCulture); }
        }

        public static String Configurator_PopupMessages_TitlesDifferConfirm
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_TitlesDifferConfirm", resourceCulture); }
        }

        public static String Configurator_PopupMessages_TitlesDifferMainInstruction
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_TitlesDifferMainInstruction", resourceCulture); }
        }

        public static String Configurator_PopupMessages_WarningOCRSettingsCleanedUp
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_WarningOCRSettingsCleanedUp", resourceCulture); }
        }

        public static String Configurator_PopupMessages_WarningOCRSettingsCleanedUpMainInstruction
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_WarningOCRSettingsCleanedUpMainInstruction", resourceCulture); }
        }

        public static String Configurator_PopupMessages_WarningTargetDialogCleanedUp
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_WarningTargetDialogCleanedUp", resourceCulture); }
        }

        public static String Configurator_PopupMessages_WarningTargetDialogCleanedUpMainInstruction
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_WarningTargetDialogCleanedUpMainInstruction", resourceCulture); }
        }

        public static String Configurator_PopupMessages_WarningTargetDialogFieldsCleanedUp
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_WarningTargetDialogFieldsCleanedUp", resourceCulture); }
        }

        public static String Configurator_PopupMessages_WarningTargetDialogFieldsCleanedUp_MI
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_WarningTargetDialogFieldsCleanedUp_MI", resourceCulture); }
        }

        public static String Configurator_PopupMessages_WarningTargetDialogFieldsLocked
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_WarningTargetDialogFieldsLocked", resourceCulture); }
        }

        public static String Configurator_PopupMessages_WarningTargetDialogFieldsMissing
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_WarningTargetDialogFieldsMissing", resourceCulture); }
        }

        public static String Configurator_PopupMessages_WarnTargetDialogChange
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_WarnTargetDialogChange", resourceCulture); }
        }

        public static String Configurator_PopupMessages_WarnTargetDialogChange_MI
        {
            get { return ResourceManager.GetString("Configurator_PopupMessages_WarnTargetDialogChange_MI", resourceCulture); }
        }

        public static String Configurator_PropertyPanel_ErrorMessages_NameNotUniqe
        {
            get { return ResourceManager.GetString("Configurator_PropertyPanel_ErrorMessages_NameNotUniqe", resourceCulture); }
        }

        public static String Configurator_StartPage_grdAllSettings_RowDetails_btnDelete
        {
            get { return ResourceManager.GetString("Configurator_StartPage_grdAllSettings_RowDetails_btnDelete", resourceCulture); }
        }

        public static String Configurator_StartPage_grdAllSettings_RowDetails_btnEdit
        {
            get { return ResourceManager.GetString("Configurator_StartPage_grdAllSettings_RowDetails_btnEdit", resourceCulture); }
        }

        public static String Configurator_StartPage_grdAllSettings_RowDetails_btnLoad
        {
            get { return ResourceManager.GetString("Configurator_StartPage_grdAllSettings_RowDetails_btnLoad", resourceCulture); }
        }

        public static String Configurator_StartPage_grdAllSettings_RowDetails_btnOpen
        {
            get { return ResourceManager.GetString("Configurator_StartPage_grdAllSettings_RowDetails_btnOpen", resourceCulture); }
        }

        public static String Configurator_StartPage_grdAllSettings_RowDetails_chkActive
        {
            get { return ResourceManager.GetString("Configurator_StartPage_grdAllSettings_RowDetails_chkActive", resourceCulture); }
        }

        public static String Configurator_StartPage_grdAllSettings_RowDetails_txtDescription
        {
            get { return ResourceManager.GetString("Configurator_StartPage_grdAllSettings_RowDetails_txtDescription", resourceCulture); }
        }

        public static String Configurator_StartPage_grdAllSettings_RowDetails_txtHotKey
        {
            get { return ResourceManager.GetString("Configurator_StartPage_grdAllSettings_RowDetails_txtHotKey", resourceCulture); }
        }

        public static String Configurator_StartPage_grdAllSettings_RowDetails_txtState
        {
            get { return ResourceManager.GetString("Configurator_StartPage_grdAllSettings_RowDetails_txtState", resourceCulture); }
        }

        public static String Configurator_StartPage_gridConfigurations_colActive
        {
            get { return ResourceManager.GetString("Configurator_StartPage_gridConfigurations_colActive", resourceCulture); }
        }

        public static String Configurator_StartPage_gridConfigurations_colLastAccess
        {
            get { return ResourceManager.GetString("Configurator_StartPage_gridConfigurations_colLastAccess", resourceCulture); }
        }

        public static String Configurator_StartPage_gridConfigurations_colLastModified
        {
            get { return ResourceManager.GetString("Configurator_StartPage_gridConfigurations_colLastModified", resourceCulture); }
        }

        public static String Configurator_StartPage_gridConfigurations_colName
        {
            get { return ResourceManager.GetString("Configurator_StartPage_gridConfigurations_colName", resourceCulture); }
        }

        public static String Configurator_StartPage_gridConfigurations_colType
        {
            get { return ResourceManager.GetString("Configurator_StartPage_gridConfigurations_colType", resourceCulture); }
        }

        public static String Configurator_StartPage_StartPageItemDuplicateOfExisting_BottomText
        {
            get { return ResourceManager.GetString("Configurator_StartPage_StartPageItemDuplicateOfExisting_BottomText", resourceCulture); }
        }

        public static String Configurator_StartPage_StartPageItemDuplicateOfExisting_TopText
        {
            get { return ResourceManager.GetString("Configurator_StartPage_StartPageItemDuplicateOfExisting_TopText", resourceCulture); }
        }

        public static String Configurator_StartPage_StartPageItemImport_BottomText
        {
            get { return ResourceManager.GetString("Configurator_StartPage_StartPageItemImport_BottomText", resourceCulture); }
        }

        public static String Configurator_StartPage_StartPageItemImport_TopText
        {
            get { return ResourceManager.GetString("Configurator_StartPage_StartPageItemImport_TopText", resourceCulture); }
        }

        public static String Configurator_StartPage_StartPageItemSmartIndex_BottomText
        {
            get { return ResourceManager.GetString("Configurator_StartPage_StartPageItemSmartIndex_BottomText", resourceCulture); }
        }

        public static String Configurator_StartPage_StartPageItemSmartIndex_TopText
        {
            get { return ResourceManager.GetString("Configurator_StartPage_StartPageItemSmartIndex_TopText", resourceCulture); }
        }

        public static String Configurator_StartPage_StartPageItemSmartSearch_BottomText
        {
            get { return ResourceManager.GetString("Configurator_StartPage_StartPageItemSmartSearch_BottomText", resourceCulture); }
        }

        public static String Configurator_StartPage_StartPageItemSmartSearch_TopText
        {
            get { return ResourceManager.GetString("Configurator_StartPage_StartPageItemSmartSearch_TopText", resourceCulture); }
        }

        public static String Configurator_StartPage_tbcConfigurations_tabAllSettings
        {
            get { return ResourceManager.GetString("Configurator_StartPage_tbcConfigurations_tabAllSettings", resourceCulture); }
        }

        public static String Configurator_StartPage_tbcConfigurations_tabRecentlyUsed
        {
            get { return ResourceManager.GetString("Configurator_StartPage_tbcConfigurations_tabRecentlyUsed", resourceCulture); }
        }

        public static String Configurator_StartPage_Title
        {
            get { return ResourceManager.GetString("Configurator_StartPage_Title", resourceCulture); }
        }

        public static String Configurator_StartPage_txtCreate
        {
            get { return ResourceManager.GetString("Configurator_StartPage_txtCreate", resourceCulture); }
        }

        public static String Configurator_StartPage_txtOpen
        {
            get { return ResourceManager.GetString("Configurator_StartPage_txtOpen", resourceCulture); }
        }

        public static String Configurator_StatusMessages_AnchorNotFound
        {
            get { return ResourceManager.GetString("Configurator_StatusMessages_AnchorNotFound", resourceCulture); }
        }

        public static String Configurator_StatusMessages_MoreThanOneAnchorFound
        {
            get { return ResourceManager.GetString("Configurator_StatusMessages_MoreThanOneAnchorFound", resourceCulture); }
        }

        public static String Configurator_StatusMessages_RuntimeNotRunning
        {
            get { return ResourceManager.GetString("Configurator_StatusMessages_RuntimeNotRunning", resourceCulture); }
        }

        public static String Configurator_TabsheetHelp_SmartIndex_txtTitle
        {
            get { return ResourceManager.GetString("Configurator_TabsheetHelp_SmartIndex_txtTitle", resourceCulture); }
        }

        public static String Configurator_TabsheetHelp_SmartIndex_txtTitle_SecondPart
        {
            get { return ResourceManager.GetString("Configurator_TabsheetHelp_SmartIndex_txtTitle_SecondPart", resourceCulture); }
        }

        public static String Configurator_TabsheetHelp_txtStep0
        {
            get { return ResourceManager.GetString("Configurator_TabsheetHelp_txtStep0", resourceCulture); }
        }

        public static String Configurator_TabsheetHelp_txtStep1
        {
            get { return ResourceManager.GetString("Configurator_TabsheetHelp_txtStep1", resourceCulture); }
        }

        public static String Configurator_TabsheetHelp_txtStep1_SecondPart
        {
            get { return ResourceManager.GetString("Configurator_TabsheetHelp_txtStep1_SecondPart", resourceCulture); }
        }

        public static String Configurator_TabsheetHelp_txtStep2
        {
            get { return ResourceManager.GetString("Configurator_TabsheetHelp_txtStep2", resourceCulture); }
        }

        public static String Configurator_TabsheetHelp_txtStep2_SecondPart
        {
            get { return ResourceManager.GetString("Configurator_TabsheetHelp_txtStep2_SecondPart", resourceCulture); }
        }

        public static String Configurator_TabsheetHelp_txtStep2ZoneTool
        {
            get { return ResourceManager.GetString("Configurator_TabsheetHelp_txtStep2ZoneTool", resourceCulture); }
        }

        public static String Configurator_TabsheetHelp_txtStep3
        {
            get { return ResourceManager.GetString("Configurator_TabsheetHelp_txtStep3", resourceCulture); }
        }

        public static String Configurator_TabsheetHelp_txtTitle
        {
            get { return ResourceManager.GetString("Configurator_TabsheetHelp_txtTitle", resourceCulture); }
        }

        public static String Configurator_TabsheetHelp_txtTitle_SecondPart
        {
            get { return ResourceManager.GetString("Configurator_TabsheetHelp_txtTitle_SecondPart", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_groupedList_btnAssign
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_groupedList_btnAssign", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtAssignButton
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtAssignButton", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtAssignedDialog
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtAssignedDialog", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtAssignedInfoDialog
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtAssignedInfoDialog", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtAssignedSearchDialog
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtAssignedSearchDialog", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtAssignedStoreDialog
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtAssignedStoreDialog", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtAvailableDWDialogsIndex
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtAvailableDWDialogsIndex", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtAvailableDWDialogsSearch
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtAvailableDWDialogsSearch", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtAvailableFields
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtAvailableFields", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtDialogLbl
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtDialogLbl", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtFileCabinetLbl
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtFileCabinetLbl", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtInfoDialogLbl
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtInfoDialogLbl", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtOpenRalviVikSearchDialog
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtOpenRalviVikSearchDialog", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtSearchDialogLbl
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtSearchDialogLbl", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtSelectedDialog
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtSelectedDialog", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtSelectedInfoDialog
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtSelectedInfoDialog", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtSelectedSearchDialog
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtSelectedSearchDialog", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtSelectedStoreDialog
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtSelectedStoreDialog", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtSelectInfoIndex
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtSelectInfoIndex", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtSelectInfoSearch
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtSelectInfoSearch", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtStoreChangesImmediately
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtStoreChangesImmediately", resourceCulture); }
        }

        public static String Configurator_TargetDialogPage_txtStoreDialogLbl
        {
            get { return ResourceManager.GetString("Configurator_TargetDialogPage_txtStoreDialogLbl", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_btnExecuteSmartSearch
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_btnExecuteSmartSearch", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_btnTestSmartIndex
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_btnTestSmartIndex", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_btnTestSmartSearch
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_btnTestSmartSearch", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_chkCopyToClipboard
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_chkCopyToClipboard", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_SearchText
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_SearchText", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_ttAssignAllItems
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_ttAssignAllItems", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_ttAssignSelectedItem
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_ttAssignSelectedItem", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_ttUnassignAllItems
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_ttUnassignAllItems", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_ttUnassignSelectedItem
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_ttUnassignSelectedItem", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtAdmins
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtAdmins", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtAssignPermissions_MI
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtAssignPermissions_MI", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtAssignPermissions_SI
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtAssignPermissions_SI", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtRoles
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtRoles", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtSmartIndexType
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtSmartIndexType", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtSmartSearchType
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtSmartSearchType", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtSmartStoreType
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtSmartStoreType", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtSource
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtSource", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtTarget
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtTarget", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtTestSmartIndex_MI
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtTestSmartIndex_MI", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtTestSmartIndex_SI
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtTestSmartIndex_SI", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtTestSmartSearch_MI
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtTestSmartSearch_MI", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtTestSmartSearch_SI
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtTestSmartSearch_SI", resourceCulture); }
        }

        public static String Configurator_TestAndAssignPage_txtUsers
        {
            get { return ResourceManager.GetString("Configurator_TestAndAssignPage_txtUsers", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_btnClose
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_btnClose", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_btnSaveResults
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_btnSaveResults", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_colElement
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_colElement", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_colMessage
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_colMessage", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_colName
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_colName", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_colStep
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_colStep", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_colType
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_colType", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_txtError
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_txtError", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_txtNumberErrors
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_txtNumberErrors", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_txtNumberWarnings
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_txtNumberWarnings", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_txtSuccess
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_txtSuccess", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_txtTestResults
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_txtTestResults", resourceCulture); }
        }

        public static String Configurator_TestResultsDialog_txtWarning
        {
            get { return ResourceManager.GetString("Configurator_TestResultsDialog_txtWarning", resourceCulture); }
        }

        public static String Confiugrator_Popup_Messages_InformTo_RecaptureAfterClipboardOnlyChange
        {
            get { return ResourceManager.GetString("Confiugrator_Popup_Messages_InformTo_RecaptureAfterClipboardOnlyChange", resourceCulture); }
        }

        public static String RalviVik_Silverlight_Controls_Login_LabelAS
        {
            get { return ResourceManager.GetString("RalviVik_Silverlight_Controls_Login_LabelAS", resourceCulture); }
        }

        public static String RalviVik_Silverlight_Controls_Login_LabelLanguage
        {
            get { return ResourceManager.GetString("RalviVik_Silverlight_Controls_Login_LabelLanguage", resourceCulture); }
        }

        public static String RalviVik_Silverlight_Controls_Login_LabelLogin
        {
            get { return ResourceManager.GetString("RalviVik_Silverlight_Controls_Login_LabelLogin", resourceCulture); }
        }

        public static String RalviVik_Silverlight_Controls_Login_LabelLoginType
        {
            get { return ResourceManager.GetString("RalviVik_Silverlight_Controls_Login_LabelLoginType", resourceCulture); }
        }

        public static String RalviVik_Silverlight_Controls_Login_LabelOrg
        {
            get { return ResourceManager.GetString("RalviVik_Silverlight_Controls_Login_LabelOrg", resourceCulture); }
        }

        public static String RalviVik_Silverlight_Controls_Login_LabelPassword
        {
            get { return ResourceManager.GetString("RalviVik_Silverlight_Controls_Login_LabelPassword", resourceCulture); }
        }

        public static String RalviVik_Silverlight_Controls_Login_LabelUserName
        {
            get { return ResourceManager.GetString("RalviVik_Silverlight_Controls_Login_LabelUserName", resourceCulture); }
        }

        public static String RalviVik_Silverlight_Controls_Login_WndTitle
        {
            get { return ResourceManager.GetString("RalviVik_Silverlight_Controls_Login_WndTitle", resourceCulture); }
        }

        public static String RalviVik_Silverlight_Controls_LoginTypes_RalviVik
        {
            get { return ResourceManager.GetString("RalviVik_Silverlight_Controls_LoginTypes_RalviVik", resourceCulture); }
        }

        public static String RalviVik_Silverlight_DesktopClient_SmartConnectServiceNotRegistered
        {
            get { return ResourceManager.GetString("RalviVik_Silverlight_DesktopClient_SmartConnectServiceNotRegistered", resourceCulture); }
        }

        public static String DWPC_ErrorMsg_DesktopServiceNotRunning
        {
            get { return ResourceManager.GetString("DWPC_ErrorMsg_DesktopServiceNotRunning", resourceCulture); }
        }

        public static String DWPC_InfoMsg_AllowConnectionToDesktopService
        {
            get { return ResourceManager.GetString("DWPC_InfoMsg_AllowConnectionToDesktopService", resourceCulture); }
        }

        public static String SCC_ConnectPage_AddEntryTooltip
        {
            get { return ResourceManager.GetString("SCC_ConnectPage_AddEntryTooltip", resourceCulture); }
        }

        public static String SCC_ConnectPage_DeleteEntryTooltip
        {
            get { return ResourceManager.GetString("SCC_ConnectPage_DeleteEntryTooltip", resourceCulture); }
        }

        public static String SCC_ConnectPage_EditEntryTooltip
        {
            get { return ResourceManager.GetString("SCC_ConnectPage_EditEntryTooltip", resourceCulture); }
        }

        public static String SCC_Enum_WildCardSearch_ExtactSearch
        {
            get { return ResourceManager.GetString("SCC_Enum_WildCardSearch_ExtactSearch", resourceCulture); }
        }

        public static String SCC_Enum_WildCardSearch_InfixSearch
        {
            get { return ResourceManager.GetString("SCC_Enum_WildCardSearch_InfixSearch", resourceCulture); }
        }

        public static String SCC_Enum_WildCardSearch_PrefixSearch
        {
            get { return ResourceManager.GetString("SCC_Enum_WildCardSearch_PrefixSearch", resourceCulture); }
        }

        public static String SCC_Enum_WildCardSearch_SuffixSearch
        {
            get { return ResourceManager.GetString("SCC_Enum_WildCardSearch_SuffixSearch", resourceCulture); }
        }

        public static String SCC_Info_ConfigTransformed
        {
            get { return ResourceManager.GetString("SCC_Info_ConfigTransformed", resourceCulture); }
        }

        public static String SCC_Info_ConfigTransformedSec
        {
            get { return ResourceManager.GetString("SCC_Info_ConfigTransformedSec", resourceCulture); }
        }

        public static String SCC_ValueTargetType_Connection
        {
            get { return ResourceManager.GetString("SCC_ValueTargetType_Connection", resourceCulture); }
        }

        public static String SCC_ValueTargetType_DynamicValue
        {
            get { return ResourceManager.GetString("SCC_ValueTargetType_DynamicValue", resourceCulture); }
        }

        public static String SCC_ValueTargetType_FixedValue
        {
            get { return ResourceManager.GetString("SCC_ValueTargetType_FixedValue", resourceCulture); }
        }

        public static String SmartConnectEditor_PopupMessages_AnchorsNotFound
        {
            get { return ResourceManager.GetString("SmartConnectEditor_PopupMessages_AnchorsNotFound", resourceCulture); }
        }

        public static String SmartConnectEditor_PopupMessages_AnchorsNotFound_MI
        {
            get { return ResourceManager.GetString("SmartConnectEditor_PopupMessages_AnchorsNotFound_MI", resourceCulture); }
        }

        public static String SmartConnectEditor_PopupMessages_CouldNotAddButton
        {
            get { return ResourceManager.GetString("SmartConnectEditor_PopupMessages_CouldNotAddButton", resourceCulture); }
        }

        public static String SmartConnectEditor_PopupMessages_DeleteAnchor_MI
        {
            get { return ResourceManager.GetString("SmartConnectEditor_PopupMessages_DeleteAnchor_MI", resourceCulture); }
        }

        public static String SmartConnectEditor_PopupMessages_DeleteAnchor_SI
        {
            get { return ResourceManager.GetString("SmartConnectEditor_PopupMessages_DeleteAnchor_SI", resourceCulture); }
        }

        public static String SmartConnectEditor_PopupMessages_DeleteSmartConnectButton_MI
        {
            get { return ResourceManager.GetString("SmartConnectEditor_PopupMessages_DeleteSmartConnectButton_MI", resourceCulture); }
        }

        public static String SmartConnectEditor_PopupMessages_DeleteSmartConnectButton_SI
        {
            get { return ResourceManager.GetString("SmartConnectEditor_PopupMessages_DeleteSmartConnectButton_SI", resourceCulture); }
        }

        public static String SmartConnectEditor_PopupMessages_DeleteZone_MI
        {
            get { return ResourceManager.GetString("SmartConnectEditor_PopupMessages_DeleteZone_MI", resourceCulture); }
        }

        public static String SmartConnectEditor_PopupMessages_DeleteZone_SI
        {
            get { return ResourceManager.GetString("SmartConnectEditor_PopupMessages_DeleteZone_SI", resourceCulture); }
        }

        public static String SmartConnectEditor_PopupMessages_ElementsOutsideWindow
        {
            get { return ResourceManager.GetString("SmartConnectEditor_PopupMessages_ElementsOutsideWindow", resourceCulture); }
        }

        public static String SmartConnectEditor_PopupMessages_ElementsOutsideWindow_MI
        {
            get { return ResourceManager.GetString("SmartConnectEditor_PopupMessages_ElementsOutsideWindow_MI", resourceCulture); }
        }
        #endregion ---------------------------------------------------

    }
}
