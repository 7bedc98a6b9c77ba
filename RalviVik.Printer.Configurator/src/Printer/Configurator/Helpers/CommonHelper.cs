using System;
using System.Collections.Generic;
using System.Globalization;

namespace RalviVik.Printer.Configurator.Helpers
{
	public class CommonHelper
	{
    /// <summary>
    /// Splits on CR or LF and drops empty lines, keeps at most 64 keywords of at most 20 characters
    /// each, and joins them with "\r". A null input throws.
    /// </summary>
    public static string TrimKeywords(string multiLineString)
    {
      string resultStr = string.Empty;
      string trimmedStr;
      List<string> resultList = new List<string>();
      string[] actKeywords = multiLineString.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
      foreach (string actKeywordStr in actKeywords)
      {
        //die Menge an Keywords, die hochgeladen werden können ist beschränkt.
        if (resultList.Count == 64)
          break;

        trimmedStr = actKeywordStr;

        //ist der aktuelle Keyword-String zu lang, dann kuerze ihn auf die maximale Länge fuer Keywords.
        if (actKeywordStr.Length > 20)
          trimmedStr = actKeywordStr.Substring(0, 20);

        resultList.Add(trimmedStr);
      }

      if (resultList.Count > 0) 
        resultStr = resultList[0];

      for (int i = 1; i < resultList.Count; i++)
      {
        // Using "\r" as the separator matches KeywordsToSingleLine, which turns "a\rb" into "a,
        // b".
        resultStr = resultStr + "\r" + resultList[i];
      }

      return resultStr;
    }

    /// <summary>
    /// Keywords will be formatted for XML
    /// </summary>
    /// <param name="keywordsList"></param>
    /// <returns></returns>
    public static string KeywordsToSingleLine(string keywordsList)
    {
      return keywordsList.Replace("\r", ", ");
    }

    /// <summary>
    /// Method for flatting the incoming string, means removing new lines. 
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string TextToSingleLine(string text)
    {
      string result = text.Replace("\n", " ");
      result = result.Replace("\r", " ");

      return result;
    }

    
    /// <summary>
    /// "N" uses group separators and numberDecimalDigits places; for example, 1234.5 with 2 digits
    /// gives "1,234.50" in en-US.
    /// </summary>
    public static string FormatNumberString(double realValue, string cultureName, int numberDecimalDigits, string negativeSign, string groupSeparator, string decimalSymbol)
    {
			string resultString = string.Empty;

      var myCulture = new CultureInfo(cultureName);
      myCulture.NumberFormat.NumberDecimalDigits = numberDecimalDigits;
      //if its the default entry "Custom" in the Combobox we need to use the user defined settings
      if (string.IsNullOrEmpty(myCulture.Name))
        {
          myCulture.NumberFormat.NegativeSign = negativeSign;
          myCulture.NumberFormat.NumberGroupSeparator = groupSeparator;
          myCulture.NumberFormat.NumberDecimalSeparator = decimalSymbol;
        }
			resultString = realValue.ToString("N", myCulture);
			
			return resultString;
		}

		public static string FormatDateString(DateTime realValue, string cultureName, string datePattern)
		{
			CultureInfo myCulture;
			// An unknown culture name falls back to the current culture instead of throwing.
			if (string.IsNullOrEmpty(cultureName) || cultureName.Equals("Custom"))
			{
				myCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
			}
			else
			{
				try
				{
					myCulture = new CultureInfo(cultureName);
				}
				catch (Exception)
				{
					myCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
				}
			}
			// This modifies the culture object directly; on the fallback path that object is a
			// copy of CultureInfo.CurrentCulture.
			myCulture.DateTimeFormat.ShortDatePattern = datePattern;

			
			return realValue.ToString("d", myCulture);
		}

    public static string FormatDateString(DateTime realValue, string cultureName, string customPattern, string currentPattern, string recognizedText)
		{
			string resultVal = string.Empty;

			// Unlike the overload above, an invalid cultureName throws here.
			CultureInfo myCulture = new CultureInfo(cultureName);
      //if its the default entry "Custom" in the Combobox we need to use the user defined datePattern
      if (string.IsNullOrEmpty(myCulture.Name) && !string.IsNullOrEmpty(customPattern))
        {
            myCulture.DateTimeFormat.ShortDatePattern = customPattern;
        }
      else
        {
          myCulture.DateTimeFormat.ShortDatePattern = currentPattern;
        }

			DateTime testDate;
      // The recognised text is parsed with the same pattern used for display; if it fails to
      // parse, or realValue is MinValue, the localized "cannot be parsed" text is shown.
      bool isDate = DateTime.TryParse(recognizedText, myCulture, DateTimeStyles.None, out testDate);
			if (realValue.Equals(DateTime.MinValue) || !isDate)
			{
				resultVal = App.Instance.Localization.GetLocalizedString("DWPC_GeneralStrings_txtDateCannotBeParsed");
			}
			else
			{
        resultVal = realValue.ToString("d", myCulture);
        if (string.IsNullOrEmpty(resultVal))
				{
					resultVal = App.Instance.Localization.GetLocalizedString("DWPC_GeneralStrings_txtDateCannotBeParsed");
				}
			}

			return resultVal;
		}
	}
}
