/*
 * Lets the user choose a date pattern, either from the patterns of a chosen culture or typed as a
 * custom pattern, and checks it live by exact-parsing the selected substring. It then produces the
 * DateFormatString that is stored on the target's source. The base class's culture index drives
 * OnCultureChanged, which reloads the pattern list and picks a pattern. Each change of pattern
 * index, custom pattern or Substring re-runs RestyleSampleValue, which sets the parse flag read by
 * the sample, hint and border properties. The format object is created once and changed in place
 * until CreateFormatDescription fills and returns it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Globalization;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

using RalviVik.WebClientSettings.Help;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.ViewModel;
using RalviVik.Silverlight.Common;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Printer.Configurator.Wrappers;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
    public class DateFormatDialogVM : FormatDialogVM
    {
        /// <summary>
        /// Pattern used when the current culture has an empty name; it is parsed with the invariant
        /// culture.
        /// </summary>
        private string m_CustomPattern;
        /// <summary>
        /// -1 means no pattern is chosen; CurrentPattern then yields an empty string.
        /// </summary>
        private int m_CurrentPatternIndex = -1;
        private BulkObservableCollection<string> patterns;
        /// <summary>
        /// Result of the last successful parse, meaningful only while isDateParsed is true.
        /// </summary>
        private DateTime realValue;
        /// <summary>
        /// Created once in the constructor and reused; CreateFormatDescription returns this same
        /// instance after updating it.
        /// </summary>
        private DateFormatString format;
        private bool isDateParsed = false;
        
        public DateFormatDialogVM(ValueTargetVM vtVM, SubstringEditorVM substringEditorVM, Action<MessageBoxResult, FormatDialogVM> callback)
            : base(vtVM, substringEditorVM, callback)
        {
            // An entry built from an empty string is put first in this dialog's own copy of the
            // culture list. The base index starts at 0, so this entry stays selected when no saved
            // or default culture is matched. Throughout this class, a current culture with an
            // empty name selects the custom pattern path.
            CultureWrapper cultureWrapper = new CultureWrapper("");
            this.Cultures.Insert(0, cultureWrapper);
            // A format saved earlier on the connection's source is read back, so reopening the
            // dialog restores both the culture and the pattern.
            ZoneSource sour = this.TargetVM.Connection.Source as ZoneSource;
            this.format = new DateFormatString();
            if (sour != null && sour.DateTimeFormat != null)
            {
                this.format.Culture = sour.DateTimeFormat.Culture;
                this.format.DateFormat = sour.DateTimeFormat.DateFormat;
            }
            // With no saved culture, the plugin's default culture is matched instead; a saved
            // "Custom" value is mapped to the empty-named entry by SetCurrentCulture.
            if (string.IsNullOrEmpty(this.format.Culture))
            {
                this.SetCurrentCulture(App.Instance.PluginSettings.Culture);
            }
            else
            {
                this.SetCurrentCulture(this.format.Culture);
            }
            // Called directly because SetCurrentCulture reaches OnCultureChanged only when it
            // finds a match; this fills the pattern list and parses the sample even when the index
            // stays at its default.
            this.OnCultureChanged();
            RecognizedText = vtVM.ZoneLayout.Text;
            this.RestyleSampleValue();
            // Re-parse whenever the selected text changes, so the sample and its hint follow the
            // substring editor.
            this.SubstringEditorVM.PropertyChanged += new PropertyChangedEventHandler(SubstringEditorVM_PropertyChanged);
        }

        void SubstringEditorVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Substring")
            {
                this.RestyleSampleValue();
            }
        }

        /// <summary>
        /// Reloads the pattern list for the new culture and picks a pattern. For the empty-named
        /// entry the saved pattern goes into CustomPattern; otherwise the culture's short date
        /// pattern is selected, and the saved pattern replaces it if the list holds it. Each
        /// selection re-parses the sample.
        /// </summary>
        protected override void OnCultureChanged()
        {
            // Run first so the check below sees "Custom" exactly when the current culture has an
            // empty name.
            this.SetFormatCulture();
            this.AvailableDatePatterns.Clear();
            this.AvailableDatePatterns.AddRange(this.CurrentCultureWrapper.DateFormats);
            if (this.format != null && this.format.Culture.Equals("Custom"))
            {
                this.CustomPattern = this.format.DateFormat;
            }
            else
            {
                System.Globalization.DateTimeFormatInfo dateTimeFormat = this.CurrentCulture.DateTimeFormat;
                // The setter moves the index only if the short date pattern is in the list;
                // otherwise the previous index stays.
                this.CurrentPattern = dateTimeFormat.ShortDatePattern;
            }
            // The saved pattern wins when listed: with list [A, B, C], short pattern A and saved
            // pattern C, the index ends at 2. An empty or unlisted saved pattern leaves the choice
            // made above.
            this.SetCurrentPattern(this.format.DateFormat);
            // Raised on both paths, so the view re-reads the custom text and the visibility of
            // both settings panels after every culture switch.
            this.RaisePropertyChanged("CustomPattern");
            this.RaisePropertyChanged("StandartSettingsVisibility");
            this.RaisePropertyChanged("CustomSettingsVisibility");
            this.RestyleSampleValue();
        }

        private void SetCurrentPattern(string dateFormat)
        {
            if (!string.IsNullOrEmpty(dateFormat))
            {
                for (int i = 0; i < this.AvailableDatePatterns.Count; i++)
                {
                    if (this.AvailableDatePatterns[i].Equals(dateFormat))
                    {
                        this.CurrentPatternIndex = i;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the result on Apply: the culture name ("Custom" for the empty-named entry) is
        /// paired with the custom or list pattern. That pair is written to the target's source when
        /// there is one, and the same format instance is returned.
        /// </summary>
        internal override object CreateFormatDescription()
        {
            this.SetFormatCulture();
            if (format.Culture.Equals("Custom"))
            {
                format.DateFormat = this.CustomPattern;
            }
            else
            {
                format.DateFormat = this.CurrentPattern;
            }
            // save the date format string to the source.
            if (this.TargetVM.Source != null)
            {
                this.TargetVM.Source.DateTimeFormat = format;
            }
            return format;
        }

        /// <summary>
        /// The display form of the last parse; empty when parsing failed.
        /// </summary>
        internal override string GetParsedValue()
        {
            return this.SampleValue;
        }

        /// <summary>
        /// Convert the culture into a format culture. "Custom" if empty, tge culture name if set
        /// </summary>
        private void SetFormatCulture()
        {
            if (string.IsNullOrEmpty(this.CurrentCulture.Name))
            {                
                format.Culture = "Custom";
            }
            else
            {
                format.Culture = this.CurrentCulture.Name;
            }
        }

        /// <summary>
        /// Exact-parses the current substring with the active pattern. The custom path uses the
        /// invariant culture with CustomPattern; a named culture uses that culture with
        /// CurrentPattern. The flag is cleared first, so an empty substring counts as not parsed
        /// and shows the red border and the failure hint.
        /// </summary>
        private void RestyleSampleValue()
        {
            CultureInfo cult;
            string dateFormat;
            if (string.IsNullOrEmpty(this.CurrentCulture.Name))
            {
                cult = System.Globalization.CultureInfo.InvariantCulture;
                dateFormat = this.CustomPattern;
            }
            else
            {
                cult = new CultureInfo(this.CurrentCulture.Name);
                dateFormat = this.CurrentPattern;
            }
            // Every U+00AD in the substring is turned into U+002D before parsing, so a pattern
            // written with U+002D also matches text that has U+00AD in that place.
            Char duredd = System.Convert.ToChar(0xAD);
            Char hyph = System.Convert.ToChar(0x002D);
            this.isDateParsed = false;
            if (!string.IsNullOrEmpty(this.SubstringEditorVM.Substring))
            {
                string changeStr = this.SubstringEditorVM.Substring.Replace(duredd, hyph);
                this.isDateParsed = DateTime.TryParseExact(changeStr, dateFormat, cult, System.Globalization.DateTimeStyles.None, out this.realValue);
            }
            // The three sample properties read only isDateParsed and realValue, so notifying them
            // is all the view needs after a parse.
            this.RaisePropertyChanged("SampleValue");
            this.RaisePropertyChanged("SampleValueHint");
            this.RaisePropertyChanged("SampleValueBorderBrush");
        }

        private void OnPatternChanged()
        {
            this.RestyleSampleValue();
        }

        /// <summary>
        /// The help topic depends only on whether the current mode's original source is a printer
        /// queue.
        /// </summary>
        public object DialogHelpTopic 
        {
            get
            {
                if (this.TargetVM.Locator.CurrentMode.OriginalSourceType  ==  DocumentSourceType.PrinterQueue)
                {
                    return Topics.PrinterConfigurator_DateFormat;
                }
                else
                {
                    return Topics.ImportConfigs_DateFormat;
                }
            }
        }

        /// <summary>
        /// Switches to the second instruction text once a substring definition is selected.
        /// </summary>
        public string DateFormatMainInstruction 
        {
            get
            {
                if (SubstringEditorVM.SelectedSubstringDef == null)
                    return App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_DateFormat_MI");
                else
                    return App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_DateFormat_MI2");
            }
        }

        /// <summary>
        /// Formatted with "d", the short date pattern of the thread's current culture, not with the
        /// pattern being tested.
        /// </summary>
        public string SampleValue
        {
            get
            {
                if (this.isDateParsed)
                {
                    return this.realValue.ToString("d");
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        
        public string SampleValueHint
        {
            get
            {
                if (this.isDateParsed)
                {
                    return App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_txtInYourFormat");
                }
                return App.Instance.Localization.GetLocalizedString("DWPC_FormatDialog_txtCannotBeParsed");
            }
        }

        public Brush SampleValueBorderBrush
        {
            get
            {
                if (this.isDateParsed)
                {
                    return new SolidColorBrush(System.Windows.Media.Colors.Green);
                }
                else
                {
                    return new SolidColorBrush(System.Windows.Media.Colors.Red);
                }
            }
        }

        /// <summary>
        /// Exactly one of the two settings panels is visible: the standard one for a named culture,
        /// the custom one for the empty-named entry.
        /// </summary>
        public Visibility StandartSettingsVisibility
        {
            get
            {
                if (string.IsNullOrEmpty(this.CurrentCulture.Name))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility CustomSettingsVisibility
        {
            get
            {
                if (!string.IsNullOrEmpty(this.CurrentCulture.Name))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Reads the pattern at the current index, or an empty string when the index is -1 or past
        /// the end of the list. Setting selects the first equal pattern; a value not in the list is
        /// ignored and raises nothing.
        /// </summary>
        public string CurrentPattern
        {
            get 
            {
                if (this.CurrentPatternIndex > -1 && this.AvailableDatePatterns != null && this.CurrentPatternIndex < this.AvailableDatePatterns.Count)
                {
                    return this.AvailableDatePatterns[CurrentPatternIndex];
                }
                return string.Empty;
            }
            set 
            {
                for (int i = 0; i < this.AvailableDatePatterns.Count; i++)
                {
                    if (this.AvailableDatePatterns[i].Equals(value))
                    {
                        this.CurrentPatternIndex = i;
                        return;
                    }
                }
            }
        }
        
        /// <summary>
        /// Each set, even with the same value, notifies the view and re-parses the sample.
        /// </summary>
        public int CurrentPatternIndex 
        {
            get { return m_CurrentPatternIndex; } 
            set 
            { 
                m_CurrentPatternIndex = value; 
                RaisePropertyChanged("CurrentPatternIndex");
                OnPatternChanged();
            } 
        }

        /// <summary>
        /// Each set notifies the view and re-parses, so every new custom pattern is checked at once
        /// against the substring.
        /// </summary>
        public string CustomPattern
        {
            get {  return m_CustomPattern; }
            set 
            { 
                m_CustomPattern = value;
                RaisePropertyChanged("CustomPattern");
                OnPatternChanged();
            }
        }

        /// <summary>
        /// Created on first use and refilled in place by OnCultureChanged, so bindings keep the
        /// same collection.
        /// </summary>
        public BulkObservableCollection<string> AvailableDatePatterns
        {
            get
            {
                if (this.patterns == null)
                {
                    this.patterns = new BulkObservableCollection<string>();
                }
                return this.patterns;
            }
        }


    }
}
