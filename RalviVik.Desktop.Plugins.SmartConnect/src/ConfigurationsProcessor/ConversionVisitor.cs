/*
 * Converts one connection source into the output values for a single recognition field, using the
 * visitor pattern: the caller creates a visitor per source, calls the source's Accept, and reads
 * Result. Each Visit overload picks a conversion from the field's DWFieldType. Typed values pass
 * through only when the type matches, and strings, zone text and selected text are parsed as dates
 * or decimals; other field types receive the text unchanged. A failed conversion leaves Result
 * null and appends a localized error, which is also logged, to the shared message collection. Zone
 * sources look up text captured earlier in the grabber results dictionary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Exceptions;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor
{
    class ConversionVisitor : ConnectionSourceVisitor
    {
        private static readonly ILogger logger = Logger.GetLogger(typeof(ConversionVisitor));

        /// <summary>
        /// The field whose DWFieldType selects every conversion and whose Guid identifies the error
        /// messages.
        /// </summary>
        private readonly RecognitionField field;

        /// <summary>
        /// Supplied by the caller and shared across visitors; every conversion failure is appended
        /// here, so one collection gathers the errors for all fields and sources.
        /// </summary>
        private readonly ICollection<ExecutionMessageType> messages;

        /// <summary>
        /// Text captured per zone, keyed by zone definition Guid; a zone source whose Guid has no
        /// entry produces no result and no message.
        /// </summary>
        private readonly Dictionary<Guid, ContentGrabberResult> grabberResult;

        /// <summary>
        /// Built once per visitor and read only by the user-name and email system variables.
        /// </summary>
        private readonly SessionUserNameInformation userNameInfo;

        /// <summary>
        /// Stays null until a Visit succeeds; a failed or unhandled visit leaves it null, which
        /// callers treat as no value. It holds more than one entry only for list zones.
        /// </summary>
        public ValueTargetOutput[] Result { get; private set; }

        /// <summary>
        /// Window that receives the copy command when the selected-text variable is read.
        /// </summary>
        private readonly IntPtr hwnd = IntPtr.Zero;
        
        /// <summary>
        /// Only stores its arguments, except that the connection manager is wrapped in a
        /// SessionUserNameInformation for the user-name variables.
        /// </summary>
        public ConversionVisitor(RecognitionField field, ICollection<ExecutionMessageType> messages, Dictionary<Guid, ContentGrabberResult> grabberResult, IConnectionManager connManager, IntPtr hwnd)
        {
            this.field = field;
            this.messages = messages;
            this.grabberResult = grabberResult;
            this.userNameInfo = new SessionUserNameInformation(connManager);
            this.hwnd = hwnd;
        }

        /// <summary>
        /// Records a type mismatch between a typed source and the field: adds an error tied to the
        /// field Guid, logs the same localized text, and leaves Result untouched.
        /// </summary>
        private void AddSimpleFieldErrorMessage( string formatId, object value )
        {
            messages.Add( new ExecutionMessageType
            {
                ObjectIdentifier = this.field.Guid.ToString(),
                ObjectKind = ObjectKind.Field,
                Severity = MessageSeverityType.Error,
                Text = ApplicationHolder.LocalizationFacade.GetFormattedTranslationCollection(formatId, value )
            } );

            logger.Error( ApplicationHolder.LocalizationFacade.GetFormattedTranslationForLogger( formatId, value ) );
        }

        /// <summary>
        /// A date value is accepted only by date fields, with the flag false for DWDate and true
        /// for DWDateTime. Any other field type, text included, gets an error instead of a string
        /// form.
        /// </summary>
        public override void Visit(DateValue value)
        {
            switch (this.field.DWFieldType)
            {
                case DWFieldType.DWDate:
                    this.Result = new[] {new ValueTargetOutput(value.Value,false)};
                    break;

                case DWFieldType.DWDateTime:
                    this.Result = new [] { new ValueTargetOutput(value.Value,true) };
                    break;

                default:
                    AddSimpleFieldErrorMessage( "CannotConvertDateToString", value.Value );
                    break;
            }
        }

        /// <summary>
        /// Numeric values go only into DWNumeric fields; decimal and text fields are not converted
        /// to and get an error.
        /// </summary>
        public override void Visit(NumericValue value)
        {
            if (this.field.DWFieldType == DWFieldType.DWNumeric)
            {
                this.Result = new[] {new ValueTargetOutput(value.Value)};
            }
            else
            {
                 AddSimpleFieldErrorMessage( "CannotConvertNumericToString", value.Value );
            }
        }

        /// <summary>
        /// The base connection source carries no value, so nothing is set and no message is added.
        /// </summary>
        public override void Visit(ConnectionSource value) { }

        /// <summary>
        /// Decimal values go only into DWDecimal fields; every other type is reported as an error.
        /// </summary>
        public override void Visit(DecimalValue value)
        {
            if (this.field.DWFieldType == DWFieldType.DWDecimal)
            {
                this.Result = new [] { new ValueTargetOutput ( value.Value ) };
            }
            else
            {
                AddSimpleFieldErrorMessage( "CannotConvertDecimalToString", value.Value );
            }
        }

        /// <summary>
        /// The prefix is prepended after the value is trimmed, so spaces inside the prefix remain;
        /// for example, prefix "ID " and value " 42 " give "ID 42". On a failed date or number
        /// parse the switch simply breaks, leaving Result null, because the parse helper has
        /// already added the error.
        /// </summary>
        public override void Visit(StringValue value)
        {
            var prefixedValue = value.Prefix + value.Value.Trim();
            switch (this.field.DWFieldType)
            {
                case DWFieldType.DWDate:
                    {
                        var result = TryToParseDatetime(prefixedValue, null, null);
                        if (result.HasValue)
                        {
                            this.Result = new[] {new ValueTargetOutput(result.Value, false)};
                            return;
                        }

                        break;
                    }

                case DWFieldType.DWDateTime:
                    {
                        var result = TryToParseDatetime(prefixedValue, null, null);
                        if (result.HasValue)
                        {
                            this.Result = new[] {new ValueTargetOutput(result.Value, true)};
                            return;
                        }

                        break;
                    }

                case DWFieldType.DWNumeric:
                case DWFieldType.DWDecimal:
                    {
                        // The new description supplies the culture; an empty or unknown culture
                        // name in it means the current culture.
                        var result = TryToParseNumber(prefixedValue, new SimpleNumberFormatDescription());
                        if (result.HasValue)
                        {
                            this.Result = new[] { new ValueTargetOutput(result.Value) };
                            return;
                        }

                        break;
                    }

                default:
                    // Text and all other field types take the prefixed string without any check.
                    this.Result = new[] {new ValueTargetOutput(prefixedValue)};
                    break;
            }
        }

        /// <summary>
        /// Parses input as a DateTime: a non-empty format string selects ParseExact, otherwise the
        /// general Parse applies, and both allow white space. A null or unknown culture becomes a
        /// null provider, which the framework treats as the current culture. Any exception,
        /// including one from a null input, becomes a field error and a null return, so callers
        /// only test HasValue.
        /// </summary>
        private DateTime? TryToParseDatetime(string input, string formatString, string culture)
        {
            try
            {
                // Soft hyphens are swapped first so that text using them as separators can match
                // formats written with the ordinary hyphen.
                input = ReplaceSoftHyphens(input);
                var ci = ParseCultureFromString(culture);

                if (!string.IsNullOrEmpty(formatString))
                {
                    return DateTime.ParseExact(input, formatString, ci, DateTimeStyles.AllowWhiteSpaces);
                }
                return DateTime.Parse(input, ci, DateTimeStyles.AllowWhiteSpaces);
            }
            catch (Exception e)
            {
                messages.Add(new ExecutionMessageType
                {
                    ObjectIdentifier = this.field.Guid.ToString(),
                    ObjectKind = ObjectKind.Field,
                    Severity = MessageSeverityType.Error,
                    Text =
                        ApplicationHolder.LocalizationFacade.GetFormattedTranslationCollection("CannotConvertContentToDateValue", input, e.Message)
                });
                
                logger.Error(ApplicationHolder.LocalizationFacade.GetFormattedTranslationForLogger("CannotConvertContentToDateValue", input, e.Message));

                return null;
            }
        }

        /// <summary>
        /// Every occurrence is replaced, not only the first; a null input throws, and the calling
        /// try block reports it.
        /// </summary>
        private static string ReplaceSoftHyphens(string input)
        {
            var soft = Convert.ToChar(173); // SOFT HYPHEN
            var regular = Convert.ToChar(45); // HYPHEN MINUS

            return input.Replace(soft, regular);
        }

        /// <summary>
        /// Returns null for a null or empty name and for any name GetCultureInfo rejects, so a bad
        /// culture in the configuration falls back to the current culture instead of failing the
        /// parse.
        /// </summary>
        private static CultureInfo ParseCultureFromString(string culture)
        {
            if (string.IsNullOrEmpty(culture))
            {
                return null;
            }

            try
            {
                return CultureInfo.GetCultureInfo(culture);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Parses input as a decimal with NumberStyles.Any, which accepts signs, group and decimal
        /// separators, currency symbols, parentheses and exponents; under en-US, "(1,234.50)"
        /// yields -1234.50. A null description parses with the current culture, otherwise its
        /// culture name is resolved as for dates. A format or overflow failure becomes a field
        /// error and a null return.
        /// </summary>
        private decimal? TryToParseNumber(string input, SimpleNumberFormatDescription formatDesc)
        {
            try
            {
                if (formatDesc != null)
                {
                    var ci = ParseCultureFromString(formatDesc.Culture);
                    return decimal.Parse(input, NumberStyles.Any, ci);
                }
                return decimal.Parse(input, NumberStyles.Any);
            }
            catch (Exception e)
            {
                messages.Add(new ExecutionMessageType
                {
                    ObjectIdentifier = this.field.Guid.ToString(),
                    ObjectKind = ObjectKind.Field,
                    Severity = MessageSeverityType.Error,
                    Text =
                        ApplicationHolder.LocalizationFacade.GetFormattedTranslationCollection("CannotConvertContentToNumericValue", input, e.Message)
                });

                logger.Error(ApplicationHolder.LocalizationFacade.GetFormattedTranslationForLogger("CannotConvertContentToNumericValue", input, e.Message));

                return null;
            }
        }

        /// <summary>
        /// Resolves system variables at the moment of the visit: dates from the local clock, user
        /// names and email from the session information, and the selected text through the
        /// clipboard. A name with no case here leaves Result null.
        /// </summary>
        public override void Visit(DWSystemVariable value)
        {
            switch (value.Name)
            {
                case DWSystemVariableName.CurrentDate:
                    // Date truncates the time to midnight and is passed without the time flag;
                    // CurrentDateTime passes the full DateTime.Now with the flag set.
                    this.Result = new[] {new ValueTargetOutput(DateTime.Now.Date, false)};
                    break;

                case DWSystemVariableName.CurrentDateTime:
                    this.Result = new[] {new ValueTargetOutput(DateTime.Now, true)};
                    break;

                case DWSystemVariableName.CurrentUserLongName:
                    this.Result = new[] { new ValueTargetOutput(userNameInfo.LongUsername) };
                    break;

                case DWSystemVariableName.CurrentUserShortName:
                    this.Result = new[] { new ValueTargetOutput(userNameInfo.ShortUsername) };
                    break;

                case DWSystemVariableName.CurrentUserEmail:
                    this.Result = new[] { new ValueTargetOutput(userNameInfo.Email) };
                    break;

                case DWSystemVariableName.CurrentSelectedText:
                {
                    // The copy command is sent first so the clipboard can hold the selection by
                    // the time it is read.
                    ClipboardCopier.SendCopyCommand(hwnd);
                    var selectedText = Clipboard.GetText();
                    // Line breaks are removed, not replaced by spaces, so "12\r\n34" becomes
                    // "1234" and a multi-line selection becomes one value.
                    selectedText = selectedText.Replace("\r\n", "").Replace("\r", "").Replace("\n", "");

                    switch (this.field.DWFieldType)
                    {
                        case DWFieldType.DWNumeric:
                        case DWFieldType.DWDecimal:
                            {
                                // A null description means the current culture, unlike zone
                                // sources, which must carry their own number format.
                                var result = TryToParseNumber(selectedText, null);
                                if (result.HasValue)
                                {
                                    this.Result = new[] {new ValueTargetOutput(result.Value)};
                                    return;
                                }
                                break;
                            }

                        case DWFieldType.DWDate:
                        case DWFieldType.DWDateTime:
                            {
                                var result = TryToParseDatetime(selectedText, null, null);
                                if (result.HasValue)
                                {
                                    // The time part is kept only for DWDateTime.
                                    this.Result = new[] {new ValueTargetOutput(result.Value, this.field.DWFieldType == DWFieldType.DWDateTime)};
                                    return;
                                }
                                break;
                            }

                        default:
                            this.Result = new[] {new ValueTargetOutput(selectedText)};
                            break;
                    }
                }
                    break;
            }
        }

        /// <summary>
        /// Looks up the text grabbed for the zone; a missing entry, or empty text with no prefix,
        /// leaves Result null without a message. Otherwise the prefix is joined to the trimmed text
        /// and parsed with the zone's own formats.
        /// </summary>
        public override void Visit(ItemZoneSource value)
        {
            ContentGrabberResult cgresult;

            if (this.grabberResult.TryGetValue(value.ZoneDefGuid, out cgresult))
            {
                if (!string.IsNullOrEmpty(cgresult.Text) || !string.IsNullOrEmpty(value.Prefix))
                {
                    // A null text with a prefix set is treated as empty text.
                    var resultValue = value.Prefix + (cgresult.Text ?? "").Trim();

                    switch (this.field.DWFieldType)
                    {
                        case DWFieldType.DWDate:
                            {
                                // Typed fields need a format on the zone. A missing one is thrown
                                // out of the visitor instead of being recorded as a conversion
                                // error, so the caller's exception handler reports it.
                                if (value.DateTimeFormat == null)
                                {
                                    throw new CorruptConfigurationException(
                                        "Date format string expected, but the ItemZoneSource with id "
                                        + value.ZoneDefGuid + " does not contain one.");
                                }

                                // An empty DateFormat falls back to free parsing in
                                // TryToParseDatetime.
                                var result = TryToParseDatetime(
                                    resultValue, 
                                    value.DateTimeFormat.DateFormat,
                                    value.DateTimeFormat.Culture
                                    );

                                if (result.HasValue)
                                {
                                    this.Result = new[] {new ValueTargetOutput(result.Value, false)};
                                    return;
                                }

                                break;
                            }

                        case DWFieldType.DWDateTime:
                            {
                                if (value.DateTimeFormat == null)
                                {
                                    throw new CorruptConfigurationException(
                                        "Date format string expected, but the ItemZoneSource with id "
                                        + value.ZoneDefGuid + " does not contain one.");
                                }

                                // The exact format is the date format, the separator and the time
                                // format joined, with null parts as empty; for example,
                                // "dd.MM.yyyy", " " and "HH:mm" give "dd.MM.yyyy HH:mm".
                                var result = TryToParseDatetime(
                                    resultValue, 
                                    value.DateTimeFormat.DateFormat + (value.TimeSeparator ?? "") + (value.TimeFormat ?? ""), 
                                    value.DateTimeFormat.Culture
                                    );

                                if (result.HasValue)
                                {
                                    this.Result = new[] {new ValueTargetOutput(result.Value, true)};
                                    return;
                                }

                                break;
                            }

                        case DWFieldType.DWNumeric:
                        case DWFieldType.DWDecimal:
                            {
                                if (value.NumberFormatDescription == null)
                                {
                                    throw new CorruptConfigurationException(
                                        "Numeric format string expected, but the ItemZoneSource with id "
                                        + value.ZoneDefGuid + " does not contain one.");
                                }

                                // The zone's number format supplies the culture, so "1.234,5"
                                // parses as 1234.5 under de-DE.
                                var result = TryToParseNumber(resultValue, value.NumberFormatDescription);
                                if (result.HasValue)
                                {
                                    this.Result = new[] {new ValueTargetOutput(result.Value)};
                                    return;
                                }

                                break;
                            }

                        default:
                            // Other field types receive the prefixed, trimmed text without any
                            // format check.
                            this.Result = new[] {new ValueTargetOutput(resultValue)};
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Splits the grabbed list text into one string output per item, with no prefix and no type
        /// conversion whatever the field type. Each character of the separator setting splits on
        /// its own, and empty pieces are kept, so "a;;b" split on ";" gives "a", "" and "b".
        /// Missing or empty text leaves Result null.
        /// </summary>
        public override void Visit(ListZoneSource value)
        {
            ContentGrabberResult grabberResult;
            if (this.grabberResult.TryGetValue(value.ZoneDefGuid, out grabberResult))
            {
                if (!string.IsNullOrEmpty(grabberResult.Text))
                {
                    this.Result = (from t in grabberResult.Text.Split(ApplicationHolder.ItemSeparatorForListZone.ToCharArray()) select new ValueTargetOutput(t.Trim())).ToArray();
                }
            }
        }
    }
}
