using System.Globalization;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.FormatDialogs
{
	/// <summary>
	/// Number variant: the user picks a culture, or the custom entry with its own separators, and the
	/// recognized sample text is parsed with them as a preview. Written from its callers (009's connect page
	/// and 011's NumberFormatDialog), after DateFormatDialogVM.
	/// </summary>
	public class NumberFormatDialogVM : FormatDialogVM
	{
		private readonly SimpleNumberFormatDescription format;
		private string m_RecognizedText;
		private bool isNumberParsed;
		private double realValue;

		public NumberFormatDialogVM(FormatDialogEventArgs args, BulkObservableCollection<CultureWrapper> cultures)
			: base(args, cultures)
		{
			// The custom entry has an empty name and heads the list.
			Cultures.Insert(0, new CultureWrapper(""));

			format = new SimpleNumberFormatDescription();
			var source = args.ConnectionToModify.Source as ZoneSource;
			if (source != null && source.NumberFormatDescription != null)
			{
				format.Culture = source.NumberFormatDescription.Culture;
				format.DecimalSeparator = source.NumberFormatDescription.DecimalSeparator;
				format.GroupSeparator = source.NumberFormatDescription.GroupSeparator;
				format.NegativeSign = source.NumberFormatDescription.NegativeSign;
			}

			if (string.IsNullOrEmpty(format.Culture))
			{
				if (eventArgs.CurrentAppCulture != null)
					SetCurrentCulture(eventArgs.CurrentAppCulture);
			}
			else
			{
				SetCurrentCulture(format.Culture);
			}
			OnCultureChanged();
		}

		protected override void OnCultureChanged()
		{
			if (format == null)
				return;
			bool wasCustom = "Custom".Equals(format.Culture);
			format.Culture = string.IsNullOrEmpty(CurrentCulture.Name) ? "Custom" : CurrentCulture.Name;
			// A saved custom culture keeps its separators; any other takes the culture's own.
			if (!wasCustom || !"Custom".Equals(format.Culture))
			{
				NumberFormatInfo info = CurrentCulture.NumberFormat;
				format.NegativeSign = info.NegativeSign;
				format.GroupSeparator = info.NumberGroupSeparator;
				format.DecimalSeparator = info.NumberDecimalSeparator;
			}
			ParseSampleValue();
		}

		public override void TrySetSampleValue(string value)
		{
			m_RecognizedText = value;
			ParseSampleValue();
		}

		internal override string GetParsedValue()
		{
			return SampleValue;
		}

		internal override object CreateFormatDescription()
		{
			if (eventArgs.ConnectionToModify.Source is ZoneSource)
				((ZoneSource)eventArgs.ConnectionToModify.Source).NumberFormatDescription = format;
			return format;
		}

		private void ParseSampleValue()
		{
			var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
			culture.NumberFormat.NegativeSign = format.NegativeSign ?? "-";
			culture.NumberFormat.NumberGroupSeparator = format.GroupSeparator ?? ",";
			culture.NumberFormat.NumberDecimalSeparator = format.DecimalSeparator ?? ".";
			isNumberParsed = !string.IsNullOrEmpty(m_RecognizedText)
				&& double.TryParse(m_RecognizedText, NumberStyles.Number, culture, out realValue);
			OnPropertyChanged("SampleValue");
		}

		public string SampleValue
		{
			get
			{
				if (isNumberParsed)
					return realValue.ToString("N");
				return string.Empty;
			}
		}
	}
}
