/*
 * Presents the import activity's settings to the UI as bindable properties: a whitelist of
 * document types shown as checkboxes, an optional minimum file age, an optional inspection
 * interval and a local-overwrite flag. Nearly every property reads and writes ImportActConfig from
 * RecognizeProcessAccessor directly, so that config object holds the state and edits take effect
 * on it at once. The constructor builds the unit lists and then calls InitializeFromModel, which
 * builds one checkbox view model per supported document type from the current whitelist. Whitelist
 * edits raise the dependent property notifications and send ImportedDocTypesChangedEventArgs
 * through the default Messenger, and the handler registered in RegisterForMessages refreshes
 * FileTypeIsPdf when such a message arrives. Durations are stored in seconds plus a display unit,
 * and GetValueSec and GetDisplayValue convert between the two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using Duration = RalviVik.WAFServices.DataContracts.Common.Duration;

namespace RalviVik.Printer.Configurator.ViewModel
{
    public class ImportActVM : TileVM
    {
        #region Constants
        /// <summary>
        /// Value used when the minimum file age is switched on: 60 seconds, displayed as 1 minute;
        /// the seconds, display value and unit must stay consistent with each other.
        /// </summary>
        private const int DefaultFileAgeSec = 60;
        private const int DefaultFileAgeDisplayValue = 1;
        private const TimeUnit DefaultFileAgeUnit = TimeUnit.Minute;
        /// <summary>
        /// Value used when an inspection interval is switched on, kept consistent in the same way
        /// (60 s = 1 minute).
        /// </summary>
        private const int DefaultInspectionIntervalSec = 60;
        private const int DefaultInspectionIntervalDisplayValue = 1;
        private const TimeUnit DefaultInspectionIntervalUnit = TimeUnit.Minute;
        #endregion Constants

        #region Constructors
        public ImportActVM(MainViewModel mainVM)
            : base(mainVM)
        {
            // The unit lists are built once here and never rebuilt; the selected-index properties
            // depend on their order.
            PopulateInspectionIntervalUnits();
            PopulateMinFileAgeUnits();
            InitializeFromModel();
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// When PrinterConfig is null nothing is built here, so ImportedDocTypes keeps its previous
        /// value, which is null on first construction.
        /// </summary>
        internal override void InitializeFromModel()
        {
            base.InitializeFromModel();
            if (PrinterConfig != null)
            {
                // A printer config whose accessor yields no import config is treated as a hard
                // error, because most properties below dereference ImportActConfig without a null
                // check.
                if (ImportActConfig == null)
                {
                    throw new ArgumentException("ImportActVM cannot be instantiated without an ImportActConfig!");
                }
                // Must run before PopulateImportedDocTypes, which iterates supportedDocTypes; each
                // call rebuilds the checkboxes from the whitelist as it stands then.
                PopulateSupportedDocTypes();
                PopulateImportedDocTypes();
            }
        }
        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();
            // Cleanup removes this same registration, so a discarded instance stops reacting to
            // whitelist changes.
            Messenger.Default.Register<ImportedDocTypesChangedEventArgs>(this, OnImportFileTypeChanged);
        }
        public override void Cleanup()
        {
            Messenger.Default.Unregister<ImportedDocTypesChangedEventArgs>(this, OnImportFileTypeChanged);
            base.Cleanup();
        }
        /// <summary>
        /// The message contents are ignored; any whitelist change, including one sent by this
        /// instance, just makes the UI re-read FileTypeIsPdf.
        /// </summary>
        private void OnImportFileTypeChanged(ImportedDocTypesChangedEventArgs obj)
        {
            RaisePropertyChanged("FileTypeIsPdf");
        }
        #endregion Methods

        #region Public Properties
        public ImportActConfig ImportActConfig
        {
            get
            {
                // Null when there is no accessor.
                return (RecognizeProcessAccessor != null) ? RecognizeProcessAccessor.ImportActConfig : null;
            }
        }
        public ProcessDef ImportActivityDef
        {
            get
            {
                return (RecognizeProcessAccessor != null) ? RecognizeProcessAccessor.ImportActivityDef : null;
            }
        }
        public string ImportDisabledHintText
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_Info_FeatureDisabledBecauseLicenseMissing", "RalviVik Import");
            }
        }
        public bool FileTypeIsPdf
        {
            get
            {
                // Reads the current mode's list of imported doc types rather than this config's
                // whitelist, and matches the enum name "Pdf" exactly.
                return MainVM.Locator.CurrentMode.CurrentImportDocTypes.Contains(DocType.Pdf.ToString());
            }
        }
        public bool IsImportEnabled
        {
            get { return Locator.CurrentMode.HaveLicense("Import"); }
        }
        public Visibility ImportDisabledHintVisibility
        {
            get
            {
                // The hint is shown exactly when the "Import" license is missing.
                return IsImportEnabled ? Visibility.Collapsed : Visibility.Visible;
            }
        }
        public Visibility EmptyFilterWarningVisibility
        {
            get
            {
                // Visible when the whitelist holds no document types at all, warning that nothing
                // is selected for import.
                return ImportActConfig.Filter.WhiteList.DocTypes.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        public Visibility PagesDisabledInfoVisibility
        {
            get
            {
                return string.IsNullOrEmpty(NamesOfDisabledPages) ? Visibility.Collapsed : Visibility.Visible;
            }
        }
        public string NamesOfDisabledPages
        {
            get
            {
                // Joins the localized button labels of the pages that the current mode disables or
                // hides for the whitelisted doc types, with ", " between them but not after the
                // last; for example, pages labeled A and B give "A, B", and none gives an empty
                // string, which collapses PagesDisabledInfoVisibility.
                string result = string.Empty;
                List<PageConfig> pageConfigs = Locator.CurrentMode.GetDisabledOrHiddenPageConfigs(WhiteDocTypes);
                for (int i = 0; i < pageConfigs.Count; i++)
                {
                    result +=
 Locator.CurrentMode.GetLocalizedString(pageConfigs[i].ButtonLabelResourceKey);
                    if (i < pageConfigs.Count - 1)
                    {
                        result += ", ";
                    }
                }
                return result;
            }
        }
        public ObservableCollection<string> WhiteDocTypes
        {
            get
            {
                // The filter collections are returned live, so any edit made through these four
                // properties changes the config itself.
                return ImportActConfig.Filter.WhiteList.DocTypes;
            }
        }
        public ObservableCollection<string> WhiteFileExtensions
        {
            get
            {
                return ImportActConfig.Filter.WhiteList.FileExtensions;
            }
        }
        public ObservableCollection<string> BlackDocTypes
        {
            get
            {
                return ImportActConfig.Filter.BlackList.DocTypes;
            }
        }
        public ObservableCollection<string> BlackFileExtensions
        {
            get
            {
                return ImportActConfig.Filter.BlackList.FileExtensions;
            }
        }

        #endregion Public Properties

        #region FileType Checkboxes
        /// <summary>
        /// The doc types offered as checkboxes, in display order.
        /// </summary>
        List<DocType> supportedDocTypes;
        ObservableCollection<DocTypeVM> importedDocTypes;
        public ObservableCollection<DocTypeVM> ImportedDocTypes
        {
            get
            {
                return importedDocTypes;
            }
        }
        private void PopulateSupportedDocTypes()
        {
            supportedDocTypes = new List<DocType>();
            supportedDocTypes.Add(DocType.AnyType);
            // Only AnyType and Pdf are offered, so GetDocTypeLabel's Image and Office branches are
            // not reached from this list.
            supportedDocTypes.Add(DocType.Pdf);
        }
        private void PopulateImportedDocTypes()
        {
            importedDocTypes = new ObservableCollection<DocTypeVM>();
            DocTypeVM currentDocType;
            foreach (DocType docType in supportedDocTypes)
            {
                // Each checkbox receives this view model and starts checked when the whitelist
                // already contains the type's enum name.
                currentDocType = new DocTypeVM(this, docType, GetDocTypeLabel(docType), WhiteListIncludesDocType(docType));
                this.importedDocTypes.Add(currentDocType);
            }
        }
        private string GetDocTypeLabel(DocType docType)
        {
            // A doc type without a case gets an empty label.
            string result = string.Empty;
            switch (docType)
            {
                case DocType.AnyType:
                    result = App.Instance.Localization.GetLocalizedString("DWIC_DocumentPage_ImportDocType_AnyType");
                    break;
                case DocType.Pdf:
                    result = App.Instance.Localization.GetLocalizedString("DWIC_DocumentPage_ImportDocType_Pdf");
                    break;
                case DocType.Image:
                    result = App.Instance.Localization.GetLocalizedString("DWIC_DocumentPage_ImportDocType_Image");
                    break;
                case DocType.Office:
                    result = App.Instance.Localization.GetLocalizedString("DWIC_DocumentPage_ImportDocType_Office");
                    break;
                default:
                    break;
            }
            return result;
        }
        internal void AddToWhiteList(DocType docType)
        {
            // Already-present names are skipped, so the whitelist never gains a duplicate and no
            // message is sent in that case.
            if (!WhiteListIncludesDocType(docType))
            {
                ObservableCollection<string> addedItemsCollection = new ObservableCollection<string>();
                addedItemsCollection.Add(docType.ToString());
                ObservableCollection<string> removedItemsCollection = new ObservableCollection<string>();
                // The list changes before the notifications, so bindings that re-read
                // EmptyFilterWarningVisibility and the page info see the new whitelist; the
                // message goes out last and carries only this one added name.
                WhiteDocTypes.Add(docType.ToString());
                RaisePropertyChanged("EmptyFilterWarningVisibility");
                RaisePropertyChanged("NamesOfDisabledPages");
                RaisePropertyChanged("PagesDisabledInfoVisibility");
                Messenger.Default.Send<ImportedDocTypesChangedEventArgs>(new ImportedDocTypesChangedEventArgs
                    (this, WhiteDocTypes, addedItemsCollection, removedItemsCollection));
            }
        }
        internal void RemoveFromWhiteList(DocType docType)
        {
            string matchingDocType = null;
            // Finds the stored string equal to the enum name and removes that exact instance; only
            // the first match is removed.
            foreach (string whiteDocType in WhiteDocTypes)
            {
                if (whiteDocType.Equals(docType.ToString()))
                {
                    matchingDocType = whiteDocType;
                    break;
                }
            }
            // When the type is not whitelisted, nothing changes and no notification or message is
            // sent.
            if (matchingDocType != null)
            {
                ObservableCollection<string> removedItemsCollection = new ObservableCollection<string>();
                removedItemsCollection.Add(matchingDocType);
                WhiteDocTypes.Remove(matchingDocType);
                RaisePropertyChanged("EmptyFilterWarningVisibility");
                RaisePropertyChanged("NamesOfDisabledPages");
                RaisePropertyChanged("PagesDisabledInfoVisibility");
                Messenger.Default.Send<ImportedDocTypesChangedEventArgs>(new ImportedDocTypesChangedEventArgs
                    (this, WhiteDocTypes, new ObservableCollection<string>(), removedItemsCollection));
            }
        }
        /// <summary>
        /// The comparison is case-sensitive, so a stored "pdf" would not count as DocType.Pdf.
        /// </summary>
        internal bool WhiteListIncludesDocType(DocType docType)
        {
            bool result = false;
            foreach (string whiteDocType in WhiteDocTypes)
            {
                if (whiteDocType.Equals(docType.ToString()))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        #endregion FileType Checkbox

        #region Inspection Interval
        public bool CheckMinFileAge
        {
            // The checkbox state is simply whether a MinFileAge duration exists.
            get { return ImportActConfig.Schedule.MinFileAge != null; }
            set
            {
                if (value != CheckMinFileAge)
                {
                    // Switching on always creates a fresh 60-second duration in minutes, so a
                    // value set before switching off is not restored; switching off nulls the
                    // duration.
                    if (value)
                    {
                        ImportActConfig.Schedule.MinFileAge =
                            new Duration()
                            {
                                ValueSec = DefaultFileAgeSec,
                                DisplayUnit = DefaultFileAgeUnit
                            };
                    }
                    else
                    {
                        ImportActConfig.Schedule.MinFileAge = null;
                    }
                    // Every dependent property is refreshed, because the display value and unit
                    // fall back to their defaults while the feature is off.
                    RaisePropertyChanged("CheckMinFileAge");
                    RaisePropertyChanged("MinFileAgeDisplayValue");
                    RaisePropertyChanged("MinFileAgeUnitSelectedIndex");
                    RaisePropertyChanged("MinFileAgeUnitEnabled");
                    RaisePropertyChanged("MinFileAgeDisplayValueEnabled");
                }
            }
        }
        public bool MinFileAgeDisplayValueEnabled
        {
            get
            {
                return CheckMinFileAge;
            }
        }
        public int MinFileAgeDisplayValue
        {
            get
            {
                // While off, the default 1 is shown so the field still has a value; while on, the
                // stored seconds are converted to the display unit and rounded, e.g. 300 s in
                // Minute shows 5.
                return CheckMinFileAge ?
                    (int)Math.Round(GetDisplayValue(ImportActConfig.Schedule.MinFileAge)) :
                    DefaultFileAgeDisplayValue;
            }
            set
            {
                if (CheckMinFileAge)
                {
                    // Entering zero or a negative number switches the feature off instead of
                    // storing a non-positive age.
                    if (value <= 0)
                    {
                        CheckMinFileAge = false;
                    }
                    else
                    {
                        // Converts in the current display unit, e.g. 5 with Minute stores 300
                        // seconds.
                        ImportActConfig.Schedule.MinFileAge.ValueSec =
                            GetValueSec(value, ImportActConfig.Schedule.MinFileAge.DisplayUnit);
                    }
                    RaisePropertyChanged("MinFileAgeDisplayValue");
                }
                else
                {
                    // Typing into the field while the feature is off only switches it on with the
                    // default 60 s; the typed number itself is not stored.
                    CheckMinFileAge = true;
                }
            }
        }


        ObservableCollection<NamedTimeUnit> minFileAgeUnits;
        private void PopulateMinFileAgeUnits()
        {
            // The minimum file age can be shown in seconds or minutes only; list positions are the
            // combo box indices.
            minFileAgeUnits = new ObservableCollection<NamedTimeUnit>();
            minFileAgeUnits.Add(new NamedTimeUnit(TimeUnit.Second));
            minFileAgeUnits.Add(new NamedTimeUnit(TimeUnit.Minute));
        }
        public ObservableCollection<NamedTimeUnit> MinFileAgeUnits
        {
            get
            {
                return minFileAgeUnits;
            }
        }
        public bool MinFileAgeUnitEnabled
        {
            get
            {
                return CheckMinFileAge;
            }
        }
        public int MinFileAgeUnitSelectedIndex
        {
            get
            {
                // Returns -1 if the stored unit is not in the list, e.g. a configured Hour; while
                // off, it reports the default unit's index.
                return CheckMinFileAge ?
                    GetTimeUnitIndex(MinFileAgeUnits, ImportActConfig.Schedule.MinFileAge.DisplayUnit) :
                    GetTimeUnitIndex(MinFileAgeUnits, DefaultFileAgeUnit);
            }
            set
            {
                // While the feature is off, only the notification is raised, and the getter then
                // reports the default index again, so the selection snaps back.
                if (MinFileAgeUnitSelectedIndex != value)
                {
                    if (CheckMinFileAge)
                    {
                        TimeUnit newUnit = MinFileAgeUnits[value].Unit;
                        // The display value is read before DisplayUnit changes, because the getter
                        // converts using the current unit; the displayed number is then kept and
                        // reinterpreted in the new unit, so 2 minutes (120 s) switched to Second
                        // becomes 2 s, not 120 s.
                        int previousDisplayValue = MinFileAgeDisplayValue;
                        ImportActConfig.Schedule.MinFileAge.DisplayUnit = newUnit;
                        ImportActConfig.Schedule.MinFileAge.ValueSec =
                                GetValueSec(previousDisplayValue, newUnit);
                    }
                    RaisePropertyChanged("MinFileAgeUnitSelectedIndex");
                }
            }
        }

        ObservableCollection<NamedTimeUnit> inspectionIntervalUnits;
        private void PopulateInspectionIntervalUnits()
        {
            // The inspection interval offers four units, in this order.
            inspectionIntervalUnits = new ObservableCollection<NamedTimeUnit>();
            inspectionIntervalUnits.Add(new NamedTimeUnit(TimeUnit.Second));
            inspectionIntervalUnits.Add(new NamedTimeUnit(TimeUnit.Minute));
            inspectionIntervalUnits.Add(new NamedTimeUnit(TimeUnit.Hour));
            inspectionIntervalUnits.Add(new NamedTimeUnit(TimeUnit.Day));
        }
        public ObservableCollection<NamedTimeUnit> InspectionIntervalUnits
        {
            get
            {
                return inspectionIntervalUnits;
            }
        }
        public bool InspectContinuously
        {
            get
            {
                return !InspectionIntervalSet;
            }
            set
            {
                // InspectContinuously is the inverse view of InspectionIntervalSet; the setter
                // delegates, so only one path changes the config.
                if (InspectContinuously != value)
                {
                    InspectionIntervalSet = !value;
                }
            }
        }
        public bool InspectionIntervalSet
        {
            get
            {
                // Continuous inspection is represented by a null InspectionInterval.
                return ImportActConfig.Schedule.InspectionInterval != null;
            }
            set
            {
                if (InspectionIntervalSet != value)
                {
                    // Switching on always starts from 60 seconds shown in minutes; switching off
                    // discards the stored interval.
                    if (value)
                    {
                        ImportActConfig.Schedule.InspectionInterval =
                            new Duration()
                            {
                                DisplayUnit = DefaultInspectionIntervalUnit,
                                ValueSec = DefaultInspectionIntervalSec
                            };
                    }
                    else
                    {
                        ImportActConfig.Schedule.InspectionInterval = null;
                    }
                    RaisePropertyChanged("InspectionIntervalSet");
                    RaisePropertyChanged("InspectionIntervalDisplayValue");
                    RaisePropertyChanged("InspectionIntervalDisplayValueEnabled");
                    RaisePropertyChanged("InspectionIntervalUnitSelectedIndex");
                    RaisePropertyChanged("InspectionIntervalUnitEnabled");
                }
            }
        }
        public int InspectionIntervalUnitSelectedIndex
        {
            get
            {
                // Week and Month are valid units for a duration but are missing from this list, so
                // a stored interval in those units yields index -1.
                return InspectionIntervalSet ?
                    GetTimeUnitIndex(InspectionIntervalUnits, ImportActConfig.Schedule.InspectionInterval.DisplayUnit) :
                    GetTimeUnitIndex(InspectionIntervalUnits, DefaultInspectionIntervalUnit);
            }
            set
            {
                if (InspectionIntervalUnitSelectedIndex != value)
                {
                    if (InspectionIntervalSet)
                    {
                        TimeUnit newUnit = InspectionIntervalUnits[value].Unit;
                        // Same ordering as for the minimum file age: capture the displayed number,
                        // change the unit, then recompute seconds, e.g. 3 Hour (10800 s) switched
                        // to Day becomes 3 days (259200 s).
                        int previousDisplayValue = InspectionIntervalDisplayValue;
                        ImportActConfig.Schedule.InspectionInterval.DisplayUnit = newUnit;
                        ImportActConfig.Schedule.InspectionInterval.ValueSec =
                            GetValueSec(previousDisplayValue, newUnit);
                    }
                    RaisePropertyChanged("InspectionIntervalUnitSelectedIndex");
                }
            }
        }
        public int InspectionIntervalDisplayValue
        {
            get
            {
                // Shows the default 1 while no interval is set.
                return InspectionIntervalSet ?
                    (int)Math.Round(GetDisplayValue(ImportActConfig.Schedule.InspectionInterval)) :
                    DefaultInspectionIntervalDisplayValue;
            }
            set
            {
                if (InspectionIntervalSet)
                {
                    // Zero or negative input turns the interval off, returning to continuous
                    // inspection.
                    if (value <= 0)
                    {
                        InspectionIntervalSet = false;
                    }
                    else
                    {
                        ImportActConfig.Schedule.InspectionInterval.ValueSec =
                            GetValueSec(value, ImportActConfig.Schedule.InspectionInterval.DisplayUnit);
                    }
                    RaisePropertyChanged("InspectionIntervalDisplayValue");
                }
                else
                {
                    // While unset, any typed value only enables the interval at the default 60 s.
                    InspectionIntervalSet = true;
                }
            }
        }
        public bool InspectionIntervalDisplayValueEnabled
        {
            get
            {
                return InspectionIntervalSet;
            }
        }
        public bool InspectionIntervalUnitEnabled
        {
            get
            {
                return InspectionIntervalSet;
            }
        }
        #endregion Inspection Interval

        #region Other Properties
        public bool AllowLocalOverwrite
        {
            get
            {
                // Stored directly on the config; the setter raises the notification on every
                // assignment, even when the value is unchanged.
                return ImportActConfig.AllowLocalOverwrite;
            }
            set
            {
                {
                    ImportActConfig.AllowLocalOverwrite = value;
                    RaisePropertyChanged("AllowLocalOverwrite");
                }
            }
        }
        #endregion Other Properties

        #region Private Helpers
        private int GetTimeUnitIndex(ObservableCollection<NamedTimeUnit> namedUnits, TimeUnit unit)
        {
            // Linear search; -1 means not found, which a WPF selector shows as no selection.
            int result = -1;
            for (int i = 0; i < namedUnits.Count; i++)
            {
                if (namedUnits[i].Unit == unit)
                {
                    result = i;
                    break;
                }
            }
            return result;
        }
        private double GetValueSec(int displayValue, TimeUnit displayUnit)
        {
            // Unknown units leave the span at zero, so the result is 0 seconds.
            TimeSpan span = TimeSpan.Zero;
            switch (displayUnit)
            {
                case TimeUnit.Second:
                    span = TimeSpan.FromSeconds((double)displayValue);
                    break;
                case TimeUnit.Minute:
                    span = TimeSpan.FromMinutes((double)displayValue);
                    break;
                case TimeUnit.Hour:
                    span = TimeSpan.FromHours((double)displayValue);
                    break;
                case TimeUnit.Day:
                    span = TimeSpan.FromDays((double)displayValue);
                    break;
                case TimeUnit.Week:
                    // Week counts as 7 days and Month as a fixed 30 days, e.g. 2 Month gives 60
                    // days = 5,184,000 s.
                    span = TimeSpan.FromDays((double)(displayValue * 7));
                    break;
                case TimeUnit.Month:
                    span = TimeSpan.FromDays((double)(displayValue * 30));
                    break;
                default:
                    break;
            }
            return span.TotalSeconds;
        }
        private double GetDisplayValue(Duration duration)
        {
            // NaN is returned for a unit without a case.
            double result = double.NaN;
            TimeSpan span = TimeSpan.FromSeconds(duration.ValueSec);
            switch (duration.DisplayUnit)
            {
                case TimeUnit.Second:
                    // Second returns ValueSec as is; the other units return fractions that callers
                    // round with Math.Round, which rounds halves to even, so 90 s in Minute gives
                    // 1.5 and shows 2, while 150 s gives 2.5 and shows 2.
                    result = duration.ValueSec;
                    break;
                case TimeUnit.Minute:
                    result = span.TotalMinutes;
                    break;
                case TimeUnit.Hour:
                    result = span.TotalHours;
                    break;
                case TimeUnit.Day:
                    result = span.TotalDays;
                    break;
                case TimeUnit.Week:
                    // Uses the same 7-day week and 30-day month as GetValueSec, so a conversion
                    // there and back returns the same number.
                    result = (double)span.TotalDays / 7;
                    break;
                case TimeUnit.Month:
                    result = (double)span.TotalDays / 30;
                    break;
                default:
                    break;
            }
            return result;
        }
        #endregion Private Helpers
    }
}
