/*
 * Holds the scan settings shown for one template: for each setting, a list of choices and the
 * current choice, plus checkbox flags and their enabled states. Display rebuilds every list from
 * the template's device capabilities through Prepare, then selects the template's values, falling
 * back to each list's first entry when a value is not offered. The public setters raise
 * PropertyChanged and then ContentChanged. Display and Prepare write the fields directly and raise
 * only PropertyChanged, so loading a template fires no ContentChanged. The mode list depends on
 * the chosen source and is rebuilt by UpdatedModeAccordingToSource whenever the source changes.
 */
using RalviVik.Desktop.CaptureService.Contract.Interfaces;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;
using RalviVik.Recognition.Languages;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    /// <summary>
    /// Lists stay empty until the first Display call, so until then IsValid is false and every
    /// selection is null.
    /// </summary>
    public class ScanSettingPropertyCollection : ViewModelBase, IScanSettingPropertyCollection
    {
        #region private fields

        private static ILogger logger = Logger.GetLogger(typeof(ScanSettingPropertyCollection));

        /// <summary>
        /// Queried on each Prepare, so the OCR language list is rebuilt from the provider on every
        /// Display.
        /// </summary>
        private readonly IOcrLanguageProvider ocrLanguageProvider;

        /// <summary>
        /// Every mode the device supports, kept apart from availableModes because that collection
        /// is replaced with a filtered copy when the source is Flatbed. Switching to any other
        /// source copies the full set back from here.
        /// </summary>
        private List<SettingVM<Mode>> supportedModes = new List<SettingVM<Mode>>();

        private SettingVM<Source> selectedSource;
        private ObservableCollection<SettingVM<Source>> availableSources = new ObservableCollection<SettingVM<Source>>();


        private SettingVM<Mode> selectedMode;
        private ObservableCollection<SettingVM<Mode>> availableModes = new ObservableCollection<SettingVM<Mode>>();

        private SettingVM<Chromaticity> selectedChromaticity;
        private ObservableCollection<SettingVM<Chromaticity>> availableChromaticities = new ObservableCollection<SettingVM<Chromaticity>>();

        private SettingVM<Orientation> selectedOrientation;
        private ObservableCollection<SettingVM<Orientation>> availableOrientations = new ObservableCollection<SettingVM<Orientation>>();

        private SettingVM<PaperFormat> selectedPaperFormat;
        private ObservableCollection<SettingVM<PaperFormat>> availablePaperFormats = new ObservableCollection<SettingVM<PaperFormat>>();


        private SettingVM<Resolution> selectedResolution;
        private ObservableCollection<SettingVM<Resolution>> availableResolutions = new ObservableCollection<SettingVM<Resolution>>();

        private SettingVM<string> selectedOcrLanguage;
        private ObservableCollection<SettingVM<string>> availableOcrLanguages = new ObservableCollection<SettingVM<string>>();

        private bool isEnhancementChecked;
        private bool isEnhancementEnabled;

        private bool isShowPreviewChecked;

        private bool isAutoSplitChecked;
        private bool isAutoSplitEnabled;

        private bool isDiscardBlankPagesChecked;
        private bool isDiscardBlankPagesEnabled;

        private bool isUseNativeInterfaceChecked;
        private bool isUseNativeInterfaceEnabled;

        /// <summary>
        /// Brightness and contrast are single values copied from the template, with no list of
        /// choices; Prepare sets only their enabled flags.
        /// </summary>
        private Brightness selectedBrightnessStep;
        private bool isBrightnessEnabled;

        private Contrast selectedContrastStep;
        private bool isContrastEnabled;

        #endregion

        #region ctor

        /// <summary>
        /// Each enabled flag is set to false through its setter. Those setters also call
        /// RaiseOnContentChangedEvent, which finds no handler while the object is still being
        /// built. Prepare later turns these flags on.
        /// </summary>
        public ScanSettingPropertyCollection(IOcrLanguageProvider ocrLanguageProvider)
        {
            if (ocrLanguageProvider == null)
            {
                throw new System.ArgumentNullException(nameof(ocrLanguageProvider));
            }

            this.ocrLanguageProvider = ocrLanguageProvider;
            IsAutoSplitEnabled = false;
            IsDiscardBlankPagesEnabled = false;
            IsEnhancementEnabled = false;
            IsUseNativeInterfaceEnabled = false;
            IsBrightnessEnabled = false;
            IsContrastEnabled = false;
        }

        #endregion
        
        /// <summary>
        /// Only sources, modes, orientations, paper formats and resolutions are counted; empty
        /// chromaticity or OCR language lists do not make this false. After any Prepare the mode
        /// list holds at least Simplex and the orientation list holds two entries. In practice the
        /// result therefore turns on the device reporting Flatbed or Feeder, one of the listed
        /// paper formats, and one of the listed resolutions.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return AvailableModes.Count > 0 &&
                       AvailableOrientations.Count > 0 &&
                       AvailablePaperFormats.Count > 0 &&
                       AvailableResolutions.Count > 0 &&
                       AvailableSources.Count > 0; 
            }
        }

        /// <summary>
        /// Rebuilds every choice list from the capabilities and resets the enabled flags, writing
        /// fields directly so no ContentChanged fires. The selections are left as they are, and
        /// Display replaces them right after, because old selections may point at entries no longer
        /// in the lists.
        /// </summary>
        private void Prepare(IDeviceCapabilities deviceCapabilities)
        {
            // This clears whichever collection the field holds now, which may be the filtered copy
            // made by UpdatedModeAccordingToSource.
            availableSources.Clear();
            availableModes.Clear();
            supportedModes.Clear();
            availableChromaticities.Clear();
            availableOrientations.Clear();
            availablePaperFormats.Clear();
            availableResolutions.Clear();
            availableOcrLanguages.Clear();
            PrepareAvailableSources(deviceCapabilities);
            PrepareAvailableModes(deviceCapabilities);
            PrepareAvailableChromaticities(deviceCapabilities);
            PrepareAvailableOrientations();
            PrepareAvailablePaperFormats(deviceCapabilities);
            PrepareAvailableResolutions(deviceCapabilities);
            PrepareAvailableOcrLanguages(ocrLanguageProvider);
            // Auto-split, discard-blank-pages, enhancement, brightness and contrast are enabled
            // for every device; only the native interface flag depends on a capability.
            isAutoSplitEnabled = true;
            OnPropertyChanged("IsAutoSplitEnabled");
            isDiscardBlankPagesEnabled = true;
            OnPropertyChanged("IsDiscardBlankPagesEnabled");
            isEnhancementEnabled = true;
            OnPropertyChanged("IsEnhancementEnabled");
            // The native interface checkbox is cleared here, but Display then sets it from the
            // template whether or not the device has a native interface.
            isUseNativeInterfaceChecked = false;
            OnPropertyChanged("IsUseNativeInterfaceChecked");
            isUseNativeInterfaceEnabled = deviceCapabilities.HasNativeUserInterface;
            OnPropertyChanged("IsUseNativeInterfaceEnabled");
            isBrightnessEnabled = true;
            OnPropertyChanged("IsBrightnessEnabled");
            isContrastEnabled = true;
            OnPropertyChanged("IsContrastEnabled");
        }

        /// <summary>
        /// Only Flatbed and Feeder are offered, in that order, whatever order the capabilities list
        /// them in; any other Source value the device reports is ignored.
        /// </summary>
        private void PrepareAvailableSources(IDeviceCapabilities deviceCapabilities)
        {
            if (deviceCapabilities.Sources.Contains(Source.Flatbed))
            {
                availableSources.Add(new SettingVM<Source>(Resources.Flatbed, Source.Flatbed));
            }

            if (deviceCapabilities.Sources.Contains(Source.Feeder))
            {
                availableSources.Add(new SettingVM<Source>(Resources.Feeder, Source.Feeder));
            }

            OnPropertyChanged("AvailableSources");
        }

        private void PrepareAvailableModes(IDeviceCapabilities deviceCapabilities)
        {
            // Simplex is added even when the device's Modes lack it, so the mode list is never
            // empty after Prepare.
            var simplex = new SettingVM<Mode>(Resources.Simplex, Mode.Simplex);
            availableModes.Add(simplex);
            supportedModes.Add(simplex);

            // The same Duplex instance goes into both lists, so the copies built by
            // UpdatedModeAccordingToSource reuse the entries already shown.
            if (deviceCapabilities.Modes.Contains(Mode.Duplex))
            {
                var duplex = new SettingVM<Mode>(Resources.Duplex, Mode.Duplex);
                availableModes.Add(duplex);
                supportedModes.Add(duplex);
            }

            OnPropertyChanged("AvailableModes");
        }

        /// <summary>
        /// If the device reports none of the three chromaticities, the list stays empty and Display
        /// leaves SelectedChromaticity null.
        /// </summary>
        private void PrepareAvailableChromaticities(IDeviceCapabilities deviceCapabilities)
        {
            if (deviceCapabilities.Chromaticities.Contains(Chromaticity.BlackWhite))
            {
                availableChromaticities.Add(new SettingVM<Chromaticity>(Resources.BlackWhite, Chromaticity.BlackWhite));
            }

            if (deviceCapabilities.Chromaticities.Contains(Chromaticity.Grayscale))
            {
                availableChromaticities.Add(new SettingVM<Chromaticity>(Resources.Grayscale, Chromaticity.Grayscale));
            }

            if (deviceCapabilities.Chromaticities.Contains(Chromaticity.Color))
            {
                availableChromaticities.Add(new SettingVM<Chromaticity>(Resources.Color, Chromaticity.Color));
            }

            OnPropertyChanged("AvailableChromaticities");
        }

        /// <summary>
        /// Both orientations are offered on every device, with no check against its capabilities.
        /// </summary>
        private void PrepareAvailableOrientations()
        {
            availableOrientations.Add(new SettingVM<Orientation>(Resources.Portrait, Orientation.Portrait));
            availableOrientations.Add(new SettingVM<Orientation>(Resources.Landscape, Orientation.Landscape));

            OnPropertyChanged("AvailableOrientations");
        }

        /// <summary>
        /// Formats are added in the fixed order written here, so the first supported one is the
        /// fallback in Display. For example, a device with A4 and Letter and a template set to A3
        /// gets A4 selected.
        /// </summary>
        private void PrepareAvailablePaperFormats(IDeviceCapabilities deviceCapabilities)
        {
            if (deviceCapabilities.PaperFormats.Contains(PaperFormat.A3))
            {
                availablePaperFormats.Add(new SettingVM<PaperFormat>(Resources.FormatA3, PaperFormat.A3));
            }

            if (deviceCapabilities.PaperFormats.Contains(PaperFormat.A4))
            {
                availablePaperFormats.Add(new SettingVM<PaperFormat>(Resources.FormatA4, PaperFormat.A4));
            }

            if (deviceCapabilities.PaperFormats.Contains(PaperFormat.A5))
            {
                availablePaperFormats.Add(new SettingVM<PaperFormat>(Resources.FormatA5, PaperFormat.A5));
            }

            if (deviceCapabilities.PaperFormats.Contains(PaperFormat.Letter))
            {
                availablePaperFormats.Add(new SettingVM<PaperFormat>(Resources.FormatLetter, PaperFormat.Letter));
            }

            if (deviceCapabilities.PaperFormats.Contains(PaperFormat.Legal))
            {
                availablePaperFormats.Add(new SettingVM<PaperFormat>(Resources.FormatLegal, PaperFormat.Legal));
            }

            if (deviceCapabilities.PaperFormats.Contains(PaperFormat.Ledger))
            {
                availablePaperFormats.Add(new SettingVM<PaperFormat>(Resources.FormatLedger, PaperFormat.Ledger));
            }

            if (deviceCapabilities.PaperFormats.Contains(PaperFormat.HalfLetter))
            {
                availablePaperFormats.Add(new SettingVM<PaperFormat>(Resources.FormatHalfLetter, PaperFormat.HalfLetter));
            }

            OnPropertyChanged("AvailablePaperFormats");
        }

        /// <summary>
        /// Resolutions appear in ascending order regardless of the device's order. A device
        /// offering 300 and 600 dpi with a template at 200 dpi ends up with 300 dpi, the first
        /// entry, selected.
        /// </summary>
        private void PrepareAvailableResolutions(IDeviceCapabilities deviceCapabilities)
        {
            if (deviceCapabilities.Resolutions.Contains(Resolution.Dpi150))
            {
                availableResolutions.Add(new SettingVM<Resolution>(Resources.Dpi150, Resolution.Dpi150));
            }

            if (deviceCapabilities.Resolutions.Contains(Resolution.Dpi200))
            {
                availableResolutions.Add(new SettingVM<Resolution>(Resources.Dpi200, Resolution.Dpi200));
            }

            if (deviceCapabilities.Resolutions.Contains(Resolution.Dpi240))
            {
                availableResolutions.Add(new SettingVM<Resolution>(Resources.Dpi240, Resolution.Dpi240));
            }

            if (deviceCapabilities.Resolutions.Contains(Resolution.Dpi250))
            {
                availableResolutions.Add(new SettingVM<Resolution>(Resources.Dpi250, Resolution.Dpi250));
            }

            if (deviceCapabilities.Resolutions.Contains(Resolution.Dpi300))
            {
                availableResolutions.Add(new SettingVM<Resolution>(Resources.Dpi300, Resolution.Dpi300));
            }

            if (deviceCapabilities.Resolutions.Contains(Resolution.Dpi400))
            {
                availableResolutions.Add(new SettingVM<Resolution>(Resources.Dpi400, Resolution.Dpi400));
            }

            if (deviceCapabilities.Resolutions.Contains(Resolution.Dpi600))
            {
                availableResolutions.Add(new SettingVM<Resolution>(Resources.Dpi600, Resolution.Dpi600));
            }
            
            OnPropertyChanged("AvailableResolutions");
        }

        /// <summary>
        /// Builds the list in three parts: first the entry whose two-letter name is "iv", then an
        /// entry made with the parameterless constructor, then all other languages sorted by
        /// display name.
        /// </summary>
        private void PrepareAvailableOcrLanguages(IOcrLanguageProvider ocrLanguageProvider)
        {
            var ocrLanguages = ocrLanguageProvider.GetAvailableOcrLanguages();

            // First throws InvalidOperationException when the provider returns no language with
            // this two-letter name, which stops Display partway through Prepare.
            var autoDetect = ocrLanguages.First(x => x.TwoLetterISOLanguageName == "iv");
            availableOcrLanguages.Add(new SettingVM<string>(autoDetect.DisplayName, autoDetect.TwoLetterISOLanguageName));
            // This entry is built with the parameterless constructor and sits between the first
            // entry and the sorted list.
            availableOcrLanguages.Add(new SettingVM<string>());

            // The first entry stores its TwoLetterISOLanguageName as its value, while these
            // entries store CultureCode. A template's OcrCulture must therefore equal the matching
            // kind of string to be found. Excluding "iv" here keeps that entry from appearing
            // twice.
            foreach (var ocrLanguage in ocrLanguages.Where(x=>x.TwoLetterISOLanguageName!= "iv").OrderBy(x => x.DisplayName))
            {
                availableOcrLanguages.Add(new SettingVM<string>(ocrLanguage.DisplayName, ocrLanguage.CultureCode));
            }

            OnPropertyChanged("AvailableOcrLanguages");
        }

        #region ScanSettingPropertyCollection Members

        public ObservableCollection<SettingVM<Source>> AvailableSources
        {
            get { return availableSources; }
        }

        /// <summary>
        /// Setting the source rebuilds the mode list and resets the selected mode before
        /// ContentChanged is raised, so a handler already sees the adjusted mode. Any earlier mode
        /// choice is replaced; for example, picking Feeder on a duplex device selects Duplex.
        /// </summary>
        public SettingVM<Source> SelectedSource
        {
            get
            {
                return selectedSource;
            }
            set
            {
                selectedSource = value;
                OnPropertyChanged("SelectedSource");
                UpdatedModeAccordingToSource();
                RaiseOnContentChangedEvent();
            }
        }

        public ObservableCollection<SettingVM<Mode>> AvailableModes
        {
            get { return availableModes; }
        }

        /// <summary>
        /// Setters do not compare the new value with the old one, so assigning the same value again
        /// still raises PropertyChanged and ContentChanged.
        /// </summary>
        public SettingVM<Mode> SelectedMode
        {
            get
            {
                return selectedMode;
            }
            set
            {
                selectedMode = value;
                OnPropertyChanged("SelectedMode");
                RaiseOnContentChangedEvent();
            }
        }

        public ObservableCollection<SettingVM<Chromaticity>> AvailableChromaticities
        {
            get { return availableChromaticities; }
        }

        public SettingVM<Chromaticity> SelectedChromaticity
        {
            get
            {
                return selectedChromaticity;
            }
            set
            {
                selectedChromaticity = value;
                OnPropertyChanged("SelectedChromaticity");
                RaiseOnContentChangedEvent();
            }
        }

        public ObservableCollection<SettingVM<Orientation>> AvailableOrientations
        {
            get { return availableOrientations; }
        }

        public SettingVM<Orientation> SelectedOrientation
        {
            get
            {
                return selectedOrientation;
            }
            set
            {
                selectedOrientation = value;
                OnPropertyChanged("SelectedOrientation");
                RaiseOnContentChangedEvent();
            }
        }

        public ObservableCollection<SettingVM<PaperFormat>> AvailablePaperFormats
        {
            get { return availablePaperFormats; }
        }

        public SettingVM<PaperFormat> SelectedPaperFormat
        {
            get
            {
                return selectedPaperFormat;
            }
            set
            {
                selectedPaperFormat = value;
                OnPropertyChanged("SelectedPaperFormat");
                RaiseOnContentChangedEvent();
            }
        }

        public ObservableCollection<SettingVM<Resolution>> AvailableResolutions
        {
            get { return availableResolutions; }
        }

        public SettingVM<Resolution> SelectedResolution
        {
            get
            {
                return selectedResolution;
            }
            set
            {
                selectedResolution = value;
                OnPropertyChanged("SelectedResolution");
                RaiseOnContentChangedEvent();
            }
        }

        public ObservableCollection<SettingVM<string>> AvailableOcrLanguages
        {
            get { return availableOcrLanguages; }
        }

        /// <summary>
        /// Holds an entry of AvailableOcrLanguages, whose Value is either the first entry's
        /// two-letter name or another entry's CultureCode.
        /// </summary>
        public SettingVM<string> SelectedOcrLanguage
        {
            get
            {
                return selectedOcrLanguage;
            }
            set
            {
                selectedOcrLanguage = value;
                OnPropertyChanged("SelectedOcrLanguage");
                RaiseOnContentChangedEvent();
            }
        }

        public bool IsEnhancementChecked
        {
            get { return isEnhancementChecked; }
            set
            {
                isEnhancementChecked = value;
                OnPropertyChanged("IsEnhancementChecked");
                RaiseOnContentChangedEvent();
            }
        }

        /// <summary>
        /// Enabled flags raise ContentChanged when set, just like the checked flags.
        /// </summary>
        public bool IsEnhancementEnabled
        {
            get { return isEnhancementEnabled; }
            set
            {
                isEnhancementEnabled = value;
                OnPropertyChanged("IsEnhancementEnabled");
                RaiseOnContentChangedEvent();
            }
        }

        /// <summary>
        /// Unlike the other checkboxes, show preview has no paired enabled flag in this class.
        /// </summary>
        public bool IsShowPreviewChecked
        {
            get { return isShowPreviewChecked; }
            set
            {
                isShowPreviewChecked = value;
                OnPropertyChanged("IsShowPreviewChecked");
                RaiseOnContentChangedEvent();
            }
        }

        public bool IsAutoSplitChecked
        {
            get { return isAutoSplitChecked; }
            set
            {
                isAutoSplitChecked = value;
                OnPropertyChanged("IsAutoSplitChecked");
                RaiseOnContentChangedEvent();
            }
        }

        public bool IsAutoSplitEnabled
        {
            get { return isAutoSplitEnabled; }
            set
            {
                isAutoSplitEnabled = value;
                OnPropertyChanged("IsAutoSplitEnabled");
                RaiseOnContentChangedEvent();
            }
        }

        public bool IsDiscardBlankPagesChecked
        {
            get { return isDiscardBlankPagesChecked; }
            set
            {
                isDiscardBlankPagesChecked = value;
                OnPropertyChanged("IsDiscardBlankPagesChecked");
                RaiseOnContentChangedEvent();
            }
        }

        public bool IsDiscardBlankPagesEnabled
        {
            get { return isDiscardBlankPagesEnabled; }
            set
            {
                isDiscardBlankPagesEnabled = value;
                OnPropertyChanged("IsDiscardBlankPagesEnabled");
                RaiseOnContentChangedEvent();
            }
        }

        public bool IsUseNativeInterfaceChecked
        {
            get { return isUseNativeInterfaceChecked; }
            set
            {
                isUseNativeInterfaceChecked = value;
                OnPropertyChanged("IsUseNativeInterfaceChecked");
                RaiseOnContentChangedEvent();
            }
        }

        /// <summary>
        /// Prepare sets the backing field from HasNativeUserInterface without going through this
        /// setter, so no ContentChanged follows there.
        /// </summary>
        public bool IsUseNativeInterfaceEnabled
        {
            get
            {
                return isUseNativeInterfaceEnabled;
            }
            set
            {
                isUseNativeInterfaceEnabled = value;
                OnPropertyChanged("IsUseNativeInterfaceEnabled");
                RaiseOnContentChangedEvent();
            }
        }

        public Brightness SelectedBrightnessStep
        {
            get
            {
                return selectedBrightnessStep;
            }
            set
            {
                selectedBrightnessStep = value;
                OnPropertyChanged("SelectedBrightnessStep");
                RaiseOnContentChangedEvent();
            }
        }

        public bool IsBrightnessEnabled
        {
            get { return isBrightnessEnabled; }
            set
            {
                isBrightnessEnabled = value;
                OnPropertyChanged("IsBrightnessEnabled");
                RaiseOnContentChangedEvent();
            }
        }

        public Contrast SelectedContrastStep
        {
            get
            {
                return selectedContrastStep;
            }
            set
            {
                selectedContrastStep = value;
                OnPropertyChanged("SelectedContrastStep");
                RaiseOnContentChangedEvent();
            }
        }

        public bool IsContrastEnabled
        {
            get { return isContrastEnabled; }
            set
            {
                isContrastEnabled = value;
                OnPropertyChanged("IsContrastEnabled");
                RaiseOnContentChangedEvent();
            }
        }

        #endregion

        #region Content Changed

        /// <summary>
        /// Raised by every public setter after its PropertyChanged. Display, Prepare and
        /// UpdatedModeAccordingToSource write fields directly and never raise it.
        /// </summary>
        public event System.EventHandler ContentChanged;

        private void RaiseOnContentChangedEvent()
        {
            // The null-conditional call does nothing when no handler is attached.
            ContentChanged?.Invoke(this, System.EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// Fills the lists and the selections from a template. Each choice is matched by Value
        /// against the template's field, and the list's first entry is used when the template value
        /// is not offered. An empty list leaves its selection null.
        /// </summary>
        public void Display(ScanTemplateControl.ScanTemplateM template)
        {
            // Prepare clears the lists and refills them, so each call holds exactly one full set
            // of entries.
            Prepare(template.DeviceCapabilities);
            // The source is chosen before the mode because UpdatedModeAccordingToSource rebuilds
            // the mode list and picks a default. The template's mode is then looked up in that
            // rebuilt list.
            selectedSource = availableSources.FirstOrDefault(x => x.Value == template.Source) ?? availableSources.FirstOrDefault();
            OnPropertyChanged("SelectedSource");
            UpdatedModeAccordingToSource();
            // Example: with a template set to Flatbed and Duplex on a duplex device, the mode list
            // is cut to Simplex. The lookup finds no Duplex, so Simplex is selected.
            selectedMode = availableModes.FirstOrDefault(x => x.Value == template.Mode) ?? availableModes.FirstOrDefault();
            OnPropertyChanged("SelectedMode");
            selectedChromaticity = availableChromaticities.FirstOrDefault(x => x.Value == template.Chromaticity) ?? availableChromaticities.FirstOrDefault();
            OnPropertyChanged("SelectedChromaticity");
            selectedOrientation = availableOrientations.FirstOrDefault(x => x.Value == template.Orientation) ?? availableOrientations.FirstOrDefault();
            OnPropertyChanged("SelectedOrientation");
            selectedPaperFormat = availablePaperFormats.FirstOrDefault(x => x.Value == template.PaperFormat) ?? availablePaperFormats.FirstOrDefault();
            OnPropertyChanged("SelectedPaperFormat");
            selectedResolution = availableResolutions.FirstOrDefault(x => x.Value == template.Resolution) ?? availableResolutions.FirstOrDefault();
            OnPropertyChanged("SelectedResolution");
            // Matching is by string equality, so an OcrCulture missing from the list falls back to
            // the first entry.
            selectedOcrLanguage = availableOcrLanguages.FirstOrDefault(x => x.Value == template.OcrCulture) ?? availableOcrLanguages.FirstOrDefault();
            // This catches a template whose OcrCulture is null, which would otherwise match an
            // entry whose Value is null.
            if (selectedOcrLanguage != null && selectedOcrLanguage.Value == null)
            {
                // if nothing selected we simply select the first element (it is typically auto-detect)
                selectedOcrLanguage = availableOcrLanguages.FirstOrDefault();
            }
            OnPropertyChanged("SelectedOcrLanguage");
            // Checked flags come straight from the template and are set even when the matching
            // enabled flag is false.
            isEnhancementChecked = template.IsEnhancementEnabled;
            OnPropertyChanged("IsEnhancementChecked");
            isAutoSplitChecked = template.IsAutoSplitEnabled;
            OnPropertyChanged("IsAutoSplitChecked");
            isDiscardBlankPagesChecked = template.IsDiscardBlankPagesEnabled;
            OnPropertyChanged("IsDiscardBlankPagesChecked");
            isUseNativeInterfaceChecked = template.IsNativeUserInterfaceEnabled;
            OnPropertyChanged("IsUseNativeInterfaceChecked");
            isShowPreviewChecked = template.IsShowPreviewEnabled;
            OnPropertyChanged("IsShowPreviewChecked");
            // Brightness and contrast are copied as given, with no check against the device.
            selectedBrightnessStep = template.Brightness;
            OnPropertyChanged("SelectedBrightnessStep");
            selectedContrastStep = template.Contrast;
            OnPropertyChanged("SelectedContrastStep");
        }

        /// <summary>
        /// Builds availableModes as a new collection rather than editing the current one. Views
        /// follow the change only through the AvailableModes notification, and code holding the old
        /// collection keeps the old entries. A null source takes the same branch as Feeder.
        /// </summary>
        private void UpdatedModeAccordingToSource()
        {
            // Modes only supported with Feeder, but not with Flatbed
            if (selectedSource != null && selectedSource.Value == Source.Flatbed)
            {
                // With Flatbed only Simplex remains, taken from supportedModes so the same entry
                // instance is reused.
                availableModes = new ObservableCollection<SettingVM<Mode>>(supportedModes.Where(x => x.Value == Mode.Simplex));
                selectedMode = availableModes.FirstOrDefault();
                OnPropertyChanged("SelectedMode");
                OnPropertyChanged("AvailableModes");
            }
            else
            {
                availableModes = new System.Collections.ObjectModel.ObservableCollection<SettingVM<Mode>>(supportedModes);
                var duplex = availableModes.FirstOrDefault(x => x.Value == Mode.Duplex);
                // Any other source prefers Duplex when the device supports it, and otherwise takes
                // Simplex, the only other entry.
                selectedMode = duplex ?? availableModes.FirstOrDefault();
                OnPropertyChanged("SelectedMode");
                OnPropertyChanged("AvailableModes");
            }            
        }
    }
}
