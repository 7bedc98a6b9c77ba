/*
 * Backs a dialog where the user picks how numbers in a recognized zone are written: a built-in
 * culture, or a custom entry with their own negative sign, group separator and decimal symbol. The
 * constructor seeds a SimpleNumberFormatDescription from the zone source, selects a culture and
 * calls OnCultureChanged. That call writes the culture and separators into the description and
 * re-parses the selected substring as a live sample. Every separator setter writes into the same
 * description object and parses again, so the sample value, its hint and its border colour stay in
 * step with the inputs. CreateFormatDescription hands that same object back and attaches it to the
 * target's source.
 */
using System;
using System.Globalization;
using System.Windows.Media;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Resources;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Silverlight.Common;
using RalviVik.WebClientSettings.Help;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
    public class NumberFormatDialogVM : FormatDialogVM
    {
        /// <summary>
        /// Result of the last successful parse; only meaningful while isNumberParsed is true.
        /// </summary>
        private double realValue;
        private bool isNumberParsed = false;
        /// <summary>
        /// Single description object for the dialog's lifetime: the separator properties read and
        /// write its fields directly, and CreateFormatDescription returns this same reference
        /// rather than a copy.
        /// </summary>
        private SimpleNumberFormatDescription format;

        public NumberFormatDialogVM(ValueTargetVM vtVM,
                                    SubstringEditorVM substringEditorVM,
                                    Action<System.Windows.MessageBoxResult, FormatDialogVM> callback)
            : base(vtVM, substringEditorVM, callback)
        {
            // The empty-named wrapper is the "custom" entry; an empty culture name is what
            // SetFormatCulture, ParseSampleValue and the *Enabled properties test for, and
            // inserting it at index 0 puts it first in the list.
            var customCulture = new CultureWrapper(string.Empty);
            Cultures.Insert(0, customCulture);
            var source = TargetVM.Connection.Source as ZoneSource;
            format = new SimpleNumberFormatDescription();
            // Only culture, decimal separator, group separator and negative sign are carried over
            // from an existing description; with no ZoneSource or no description the fields keep
            // the new object's defaults.
            if (source != null && source.NumberFormatDescription != null)
            {
                format.Culture = source.NumberFormatDescription.Culture;
                format.DecimalSeparator = source.NumberFormatDescription.DecimalSeparator;
                format.GroupSeparator = source.NumberFormatDescription.GroupSeparator;
                format.NegativeSign = source.NumberFormatDescription.NegativeSign;
            }

            // A source without a stored culture falls back to the plugin's configured culture.
            if (string.IsNullOrEmpty(format.Culture))
            {
                SetCurrentCulture(App.Instance.PluginSettings.Culture); 
            }
            else
            {
                SetCurrentCulture(format.Culture);
            }

            // Called explicitly so that format.Culture and the three separators are filled before
            // the first parse and before the UI binds to them.
            OnCultureChanged();
            
            RecognizedText = vtVM.ZoneLayout.Text;
            ParseSampleValue();
            // Re-parses whenever the selected substring changes, so the sample tracks the text
            // being formatted.
            this.SubstringEditorVM.PropertyChanged += SubstringEditorVM_PropertyChanged;
        }

        /// <summary>
        /// Handles the PropertyChanged event of the SubstringEditorVM control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void SubstringEditorVM_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Substring")
            {
                ParseSampleValue();
            }
        }

        /// <summary>
        /// Handles changes to the selected number format (ie. US or EU).
        /// </summary>
        protected override void OnCultureChanged()
        {
            // Must run first: the branch below decides custom versus built-in from format.Culture,
            // which this refreshes from the current selection.
            SetFormatCulture();

            // if this is a preexisting custom culture, load the data from the format object
            if (format != null && format.Culture.Equals("Custom"))
            {
                // Assigning the description's own values back through the setters changes nothing
                // in the data. It does raise the change notifications so the text boxes show the
                // stored custom separators, and each setter also re-parses.
                NegativeSign = format.NegativeSign;
                GroupSeparator = format.GroupSeparator;
                DecimalSymbol = format.DecimalSeparator;
            }
            else
            {
                // otherwise load the values from the current culture.
                NumberFormatInfo currentNumberFormat = this.CurrentCulture.NumberFormat;
                // For a built-in culture its separators overwrite whatever custom values the
                // description held.
                NegativeSign = currentNumberFormat.NegativeSign;
                GroupSeparator = currentNumberFormat.NumberGroupSeparator;
                DecimalSymbol = currentNumberFormat.NumberDecimalSeparator;
            }

            ParseSampleValue();
            
            // let the UI know which text fields are editable
            RaisePropertyChanged("NegativeSignEnabled");
            RaisePropertyChanged("GroupSeparatorEnabled");
            RaisePropertyChanged("DecimalSymbolEnabled");
        }

        /// <summary>
        /// Gets the parsed value.
        /// </summary>
        /// <returns>the parsed number value</returns>
        internal override string GetParsedValue()
        {
            // Returns the formatted sample, so callers get an empty string when the substring
            // could not be parsed.
            return SampleValue;
        }

        /// <summary>
        /// Creates the format description.
        /// </summary>
        /// <returns>the created format description</returns>
        internal override object CreateFormatDescription()
        {
            // Refreshes the culture marker so the returned description matches the current
            // selection even if no culture change event ran.
            SetFormatCulture();

            if (TargetVM.Source != null)
            {
                // The source keeps a reference to the same object the dialog edits, so later
                // changes through this VM are visible there too.
                TargetVM.Source.NumberFormatDescription = format;
            }
            
            return format;
        }

        /// <summary>
        /// Sets the format culture.
        /// </summary>
        private void SetFormatCulture()
        {
            if (string.IsNullOrEmpty(CurrentCulture.Name))
            {
                // "Custom" is stored as the marker for the empty-named entry; OnCultureChanged
                // checks for this exact string.
                format.Culture = "Custom";
            }
            else
            {
                format.Culture = CurrentCulture.Name;
            }
        }

        /// <summary>
        /// Parses the sample value.
        /// </summary>
        private void ParseSampleValue()
        {
            CultureInfo defaultCultureInfo;
            bool isCustomCulture = string.IsNullOrEmpty(CurrentCulture.Name);
            if (isCustomCulture)
            {
                // The custom case starts from a new invariant-culture instance, which is writable.
                // Each separator falls back to "-", "," or "." when unset. The negative sign and
                // group separator fall back only on null, so an empty string is kept, while the
                // decimal symbol also falls back when empty.
                defaultCultureInfo = new CultureInfo(string.Empty);
                defaultCultureInfo.NumberFormat.NegativeSign 
                    = NegativeSign == null ? "-" : NegativeSign;
                defaultCultureInfo.NumberFormat.NumberGroupSeparator 
                    = GroupSeparator == null ? "," : GroupSeparator;
                defaultCultureInfo.NumberFormat.NumberDecimalSeparator 
                    = string.IsNullOrEmpty(DecimalSymbol) ? "." : DecimalSymbol;
            }
            else
            {
                defaultCultureInfo = new CultureInfo(CurrentCulture.Name);
            }

            if (TargetVM.ParentField != null)
            {
                // Copies the parent field's configured decimal places into the parsing culture.
                defaultCultureInfo.NumberFormat.NumberDecimalDigits
                    = TargetVM.ParentField.Model.DigitsAfterDecimalPoint;
            }

            // NumberStyles.Number accepts surrounding whitespace, a leading or trailing sign,
            // group separators and a decimal point. For example, with custom "." as the group
            // separator and "," as the decimal symbol, "1.234,5" parses to 1234.5.
            isNumberParsed = double.TryParse(SubstringEditorVM.Substring, NumberStyles.Number, defaultCultureInfo, out realValue);

            // All three sample-related properties derive from isNumberParsed and realValue, so
            // they are re-announced together.
            RaisePropertyChanged("SampleValue");
            RaisePropertyChanged("SampleValueHint");
            RaisePropertyChanged("SampleValueBorderBrush");
        }

        public object DialogHelpTopic
        {
            get
            {
                // Printer-sourced documents get the printer configurator help topic; every other
                // source type gets the import one.
                if (TargetVM.Locator.CurrentMode.OriginalSourceType ==
                    WAFServices.DataContracts.Common.DocumentSourceType.Printer)
                {
                    return Topics.PrinterConfigurator_NumberFormat;
                }

                return Topics.ImportConfigs_NumberFormat;
            }
        }

        public string NumberFormatMainInstruction
        {
            get
            {
                // The instruction text differs depending on whether a substring definition is
                // currently selected.
                if (SubstringEditorVM.SelectedSubstringDef == null)
                {
                    return App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_NumberFormat_MI");
                }
                else
                {
                    return App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_NumberFormat_MI2");
                }
            }
        }

        public int DigitsAfterDecimal
        {
            get { return TargetVM.ParentField.Model.DigitsAfterDecimalPoint; }
        }
        
        public string SampleValue
        {
            get
            {
                if (isNumberParsed)
                {
                    // "N" formats in the thread's current culture, not the parsing culture, so a
                    // value read as "1.234,5" is shown in the user's own separators.
                    return realValue.ToString("N");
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
                if (isNumberParsed)
                {
                    return App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_txtInYourFormat");
                }
                else
                {
                    return App.Instance.Localization.GetLocalizedString("DWPC_FormatDialog_txtCannotBeParsed");
                }
            }
        }

        public Brush SampleValueBorderBrush
        {
            get
            {
                if (isNumberParsed)
                {
                    // A new brush is created on every read: green for a parsed sample, red
                    // otherwise.
                    return new SolidColorBrush(Colors.Green);
                }
                else
                {
                    return new SolidColorBrush(Colors.Red);
                }
            }
        }

        public string NegativeSign 
        { 
            get
            {
                return format.NegativeSign;
            } 
            set
            {
                // Write-through to the shared description, then re-parse so the sample reflects
                // the new separator immediately.
                format.NegativeSign = value;
                RaisePropertyChanged("NegativeSign");
                ParseSampleValue();
            }
        }

        public string GroupSeparator 
        {
            get
            {
                return format.GroupSeparator; 
            }
            set 
            {
                format.GroupSeparator = value;
                RaisePropertyChanged("GroupSeparator");
                ParseSampleValue();
            }
        }
        
        public string DecimalSymbol 
        {
            get
            {
                return format.DecimalSeparator;
            } 
            set
            {
                format.DecimalSeparator = value;
                RaisePropertyChanged("DecimalSymbol");
                ParseSampleValue();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the negative sign text box is enabled. 
        /// This text box is only enabled if the custom culture is selected.
        /// </summary>
        /// <value><c>true</c> if [negative sign enabled]; otherwise, <c>false</c>.</value>
        public bool NegativeSignEnabled
        {
            get
            {
                bool returnValue = false;
                // A CurrentCultureIndex of -1 means nothing is selected, which keeps the box
                // disabled; otherwise it is editable only for the empty-named custom entry.
                if (CurrentCultureIndex >= 0)
                {
                    returnValue = string.IsNullOrEmpty(Cultures[CurrentCultureIndex].Name);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the group separator text box is enabled. 
        /// This text box is only enabled if the custom culture is selected.
        /// </summary>
        /// <value><c>true</c> if the group separators is enabled; otherwise, <c>false</c>.</value>
        public bool GroupSeparatorEnabled
        {
            get
            {
                bool returnValue = false;
                if (CurrentCultureIndex >= 0)
                {
                    returnValue = string.IsNullOrEmpty(Cultures[CurrentCultureIndex].Name);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the decimal symbol text box is enabled.
        /// This text box is only enabled if the custom culture is selected.
        /// </summary>
        /// <value><c>true</c> if the decimal symbol is enabled; otherwise, <c>false</c>.</value>
        public bool DecimalSymbolEnabled
        {
            get
            {
                bool returnValue = false;
                if (CurrentCultureIndex >= 0)
                {
                    returnValue = string.IsNullOrEmpty(Cultures[CurrentCultureIndex].Name);
                }

                return returnValue;
            }
        }
    }
}
