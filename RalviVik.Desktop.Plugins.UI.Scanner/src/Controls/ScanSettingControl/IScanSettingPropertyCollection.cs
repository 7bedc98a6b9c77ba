/*
 * Bindable set of scan options. Each option pairs an observable collection of available SettingVM
 * choices with one selected choice, alongside boolean switches and brightness and contrast steps.
 * Display fills these from a ScanTemplateM, ContentChanged signals edits, and IsValid reports
 * whether the current selection is acceptable.
 */
using System.Collections.ObjectModel;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    public interface IScanSettingPropertyCollection
    {
        ObservableCollection<SettingVM<Source>> AvailableSources { get; }

        SettingVM<Source> SelectedSource { get; set; }

        ObservableCollection<SettingVM<Mode>> AvailableModes { get; }

        SettingVM<Mode> SelectedMode { get; set; }

        ObservableCollection<SettingVM<Chromaticity>> AvailableChromaticities { get; }

        SettingVM<Chromaticity> SelectedChromaticity { get; set; }

        ObservableCollection<SettingVM<Orientation>> AvailableOrientations { get; }

        SettingVM<Orientation> SelectedOrientation { get; set; }

        ObservableCollection<SettingVM<PaperFormat>> AvailablePaperFormats { get; }

        SettingVM<PaperFormat> SelectedPaperFormat { get; set; }

        ObservableCollection<SettingVM<Resolution>> AvailableResolutions { get; }

        SettingVM<Resolution> SelectedResolution { get; set; }

        /// <summary>
        /// OCR languages are plain strings, not a dedicated type like the other options.
        /// </summary>
        ObservableCollection<SettingVM<string>> AvailableOcrLanguages { get; }

        SettingVM<string> SelectedOcrLanguage { get; set; }

        bool IsEnhancementChecked { get; set; }

        bool IsAutoSplitChecked { get; set; }

        bool IsDiscardBlankPagesChecked { get; set; }

        bool IsUseNativeInterfaceChecked { get; set; }

        bool IsShowPreviewChecked { get; set; }

        /// <summary>
        /// Brightness and contrast each hold a single selected value; this contract offers no list
        /// of available steps for them.
        /// </summary>
        Brightness SelectedBrightnessStep { get; set; }

        Contrast SelectedContrastStep { get; set; }

        event System.EventHandler ContentChanged;

        void Display(ScanTemplateM template);

        bool IsValid
        {
            get;
        }
    }
}
