/*
 * Drives a date-format dialog: the user picks a culture and one of its date patterns, or types a
 * pattern under the nameless custom culture entry, and pasted text is test-parsed against the
 * choice. Culture changes arrive through the base class hook OnCultureChanged, which refills the
 * pattern list, picks a pattern and re-parses the sample. Changing the pattern index or custom
 * pattern also re-parses, so SampleValue always reflects the current choice. On Apply,
 * CreateFormatDescription writes culture and pattern into the shared format object and back onto
 * the ZoneSource.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Windows;

using System.Windows.Markup;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.Common;

using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using RalviVik.Silverlight.Common;
using static RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects.PublicDelegates;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common;

#endregion

namespace RalviVik.Silverlight.SCConfigurator.Common.FormatDialogs
{
	#region DateFormatDialogVM
	public class DateFormatDialogVM : FormatDialogVM
	{
		#region Properties

		/// <summary>
		/// Loaded from the ZoneSource's DateTimeFormat; this same object is filled and returned by
		/// CreateFormatDescription.
		/// </summary>
		private DateFormatString format;

		private string m_CustomPattern;

		private BulkObservableCollection<string> patterns;

		/// <summary>
		/// Text to test-parse; while null or empty, SampleValue shows the cannot-be-parsed message.
		/// </summary>
		private string m_RecognizedText;

		/// <summary>
		/// -1 means no pattern selected, so CurrentPattern yields an empty string.
		/// </summary>
		private int m_CurrentPatternIndex = -1;

		private bool isDateParsed;

		private DateTime realValue;
		#endregion

		#region Constructors and Initialization

		public DateFormatDialogVM(FormatDialogEventArgs args, BulkObservableCollection<CultureWrapper> cultures)
			: base(args, cultures)
		{
			//Insert 2 additional elements: First is Splitter, second Custom
			CultureWrapper customCulture = new CultureWrapper("");
			// Both inserts go to index 0, leaving the splitter at 0 and the custom entry at 1,
			// inside the base class's own copy of the list.
			Cultures.Insert(0, customCulture);

			CultureWrapper splitterCulture = new CultureWrapper("[splitter]");
			Cultures.Insert(0, splitterCulture);

			isDateParsed = false;

			var source = args.ConnectionToModify.Source as ZoneSource;

			format = new DateFormatString();
			if (source != null && source.DateTimeFormat != null)
			{
				format.Culture = source.DateTimeFormat.Culture;
				format.DateFormat = source.DateTimeFormat.DateFormat;
			}

			// No stored culture means fall back to the app culture; an unmatched culture leaves
			// the selection unchanged.
			if(string.IsNullOrEmpty(format.Culture))
			{
				if (eventArgs.CurrentAppCulture != null)
					SetCurrentCulture(eventArgs.CurrentAppCulture);
			}
			else
            {
				SetCurrentCulture(format.Culture);
			}

			// Called explicitly because SetCurrentCulture only triggers it when a match is found.
			OnCultureChanged();
		}
		#endregion

		protected override void OnCultureChanged()
		{
			// Refreshes format.Culture first so the Custom test below sees the culture just
			// selected.
			SetFormatCulture();

			AvailableDatePatterns.Clear();
			AvailableDatePatterns.AddRange(CurrentCultureWrapper.DateFormats);

			if (format != null && format.Culture.Equals("Custom"))
			{
				CustomPattern = format.DateFormat;
			}
			else
			{
				var cultureDateFormat = CurrentCulture.DateTimeFormat;
				CurrentPattern = cultureDateFormat.ShortDatePattern;
			}

			// A stored pattern that exists in the new list overrides the default just chosen; if
			// it is absent, the short date pattern stays selected.
			SetCurrentPattern(format.DateFormat);
			OnPropertyChanged("CustomPattern");
			OnPropertyChanged("StandartSettingsVisibility");
			OnPropertyChanged("CustomSettingsVisibility");

			RestyleSampleValue();
		}

		private void SetCurrentPattern(string dateFormat)
		{
			if (!string.IsNullOrEmpty(dateFormat))
			{
				for (int i = 0; i < AvailableDatePatterns.Count; i++)
					if (AvailableDatePatterns[i].Equals(dateFormat))
					{
						CurrentPatternIndex = i;
						return;
					}
			}
		}

		internal override object CreateFormatDescription()
		{
			SetFormatCulture();

			// Custom takes the free-text pattern, any other culture the selected list entry.
			if (format.Culture.Equals("Custom"))
				format.DateFormat = CustomPattern;
			else
				format.DateFormat = CurrentPattern;
			if (eventArgs.ConnectionToModify.Source is ZoneSource)
				((ZoneSource)eventArgs.ConnectionToModify.Source).DateTimeFormat = format;

			return format;
		}

		internal override string GetParsedValue()
		{
			return SampleValue;
		}

		public override void TrySetSampleValue(string value)
		{
			m_RecognizedText = value;
			RestyleSampleValue();
		}

		private void SetFormatCulture()
		{
			if (string.IsNullOrEmpty(CurrentCulture.Name))
				format.Culture = "Custom";
			else
				format.Culture = CurrentCulture.Name;
		}

		private void RestyleSampleValue()
		{
			System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(CurrentCulture.Name);
			// An empty name yields the invariant culture; its short date pattern is replaced by
			// the custom pattern, or by CurrentPattern when none was typed.
			if (string.IsNullOrEmpty(culture.Name) && !string.IsNullOrEmpty(CustomPattern))
				culture.DateTimeFormat.ShortDatePattern = CustomPattern;
			else
				culture.DateTimeFormat.ShortDatePattern = CurrentPattern;
			
			isDateParsed = false;
			if (!string.IsNullOrEmpty(m_RecognizedText))
			{
				// Every character with code 173 becomes code 45 before parsing, so text containing
				// it can still match a pattern.
				char oldChar = Convert.ToChar(173);
				char newChar = Convert.ToChar(45);
				string cleaned_phrase = m_RecognizedText.Replace(oldChar, newChar);

				// Exact parsing: the whole text must match the chosen pattern, with no extra
				// whitespace allowed.
				isDateParsed = DateTime.TryParseExact(cleaned_phrase, culture.DateTimeFormat.ShortDatePattern, culture, System.Globalization.DateTimeStyles.None, out realValue);
			}
			OnPropertyChanged("SampleValue");
		}

		private void OnPatternChanged()
		{
			RestyleSampleValue();
		}

		public string SampleValue
		{
			get 
			{
				// Formatted with the current thread culture, not the culture selected in the
				// dialog.
				if(isDateParsed)
					return (string.Format("{0:d}", realValue));
				
				return CommonHelper.LanguageHandler.GetLocalizedString("Configurator_DefineDateFormatDialog_txtCannotBeParsed");
			}
		}

		public Visibility StandartSettingsVisibility
		{
			get
			{
				if (string.IsNullOrEmpty(CurrentCulture.Name))
					return Visibility.Collapsed;
				return Visibility.Visible;
			}
		}

		public Visibility CustomSettingsVisibility
		{
			get
			{
				if (!string.IsNullOrEmpty(CurrentCulture.Name))
					return Visibility.Collapsed;
				return Visibility.Visible;
			}
		}

		public string CurrentPattern
		{
			get
			{
				if (CurrentPatternIndex > -1
					&& AvailableDatePatterns != null
					&& CurrentPatternIndex < AvailableDatePatterns.Count)
					return AvailableDatePatterns[CurrentPatternIndex];
				else
					return string.Empty;
			}
			set
			{
				// A value missing from the list leaves the index unchanged and does not re-parse
				// the sample.
				for (int i = 0; i < AvailableDatePatterns.Count; i++)
					if (AvailableDatePatterns[i].Equals(value))
					{
						CurrentPatternIndex = i;
						return;
					}
			}
		}

		public int CurrentPatternIndex
		{
			get { return m_CurrentPatternIndex; }
			// Setting always notifies and re-parses, even when the value is unchanged.
			set
			{
				m_CurrentPatternIndex = value;
				OnPropertyChanged("CurrentPatternIndex");
				OnPatternChanged();
			}
		}

		public string CustomPattern
		{
			get { return m_CustomPattern; }
			set
			{
				m_CustomPattern = value;
				OnPropertyChanged("CustomPattern");
				OnPatternChanged();
			}
		}

		public BulkObservableCollection<string> AvailableDatePatterns
		{
			get
			{
				// Created lazily so OnCultureChanged can fill it during construction.
				if (patterns == null) 
					patterns = new BulkObservableCollection<string>();
				return patterns;
			}
		}
	}
	#endregion
}
