/*
 * Binds one value assigned to an index field or XML item, whose Connection.Source is, for example,
 * a zone, a fixed value or a system variable. It turns that source into display data for the UI.
 * ParentField or ParentXmlItem links the value back to its owner, which carries out edit and
 * delete and is told to refresh its summary tooltip. Changes to ZoneLayout make bindings recompute
 * ParsedText, which cuts, maps and parses the zone text by field type and writes the result back
 * to Source.ParsedText. A messenger subscription re-evaluates ElementEditingEnabled when the
 * imported document types change.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Printer.Configurator.Helpers;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.ViewModel;

namespace RalviVik.Printer.Configurator.Wrappers {
	public class ValueTargetVM : VM {


		#region Properties

		public const string ElementEditingEnabledPropertyName = "ElementEditingEnabled";
		public const string SourcePropertyName = "Source";
		public const string ParentFieldPropertyName = "ParentField";
		public const string ParentXmlItemPropertyName = "ParentXmlItem";
		public const string ConnectionPropertyName = "Connection";
		public const string ZoneLayoutPropertyName = "ZoneLayout";
		public const string ParsedTextPropertyName = "ParsedText";

		/// <summary>
		/// Cuts a substring from zone text according to Source.SubstringDefinition inside
		/// ParsedText; each wrapper creates its own instance in the constructor.
		/// </summary>
		private Recognition.SubstringProcessor substringProcessor;

		private ZoneSource source;
		private FieldVM parentField;
		private XmlItemVM parentXmlItem;
		private Jobs.Config.Zone zoneLayout;

		public RelayCommand EditEntryCommand {
			get;
			private set;
		}

		public RelayCommand DeleteEntryCommand {
			get;
			private set;
		}

		/// <summary>
		/// Each wrapper takes its own connection from the factory at construction. Prefix, Text and
		/// CanEditEntry read Connection.Source directly, so they rely on Connection being set.
		/// </summary>
		private Connection connection = ConnectionFactory.Create();

		#endregion


		#region Constructor
		public ValueTargetVM() {
			substringProcessor = new Recognition.SubstringProcessor();
		}

		#endregion

		#region methods
		/// <summary>
		/// Initializes the Commands
		/// </summary>
		internal override void InitializeCommands() {
			base.InitializeCommands();

			// Edit is gated by CanEditEntry; delete has no can-execute check and stays enabled.
			EditEntryCommand = new RelayCommand( EditEntry, CanEditEntry );
			DeleteEntryCommand = new RelayCommand( DeleteEntry );
		}

		/// <summary>
		/// Edit this Entry
		/// </summary>
		private void EditEntry() {
			// The field owner is tried first; with neither owner set, nothing happens, whereas
			// DeleteEntry throws in that case.
			if( ParentField != null ) {
				ParentField.EditEntry( this );
			} else if( ParentXmlItem != null ) {
				ParentXmlItem.EditEntry( this );
			}
		}

		/// <summary>
		/// Check if Editing is allowed
		/// </summary>
		private bool CanEditEntry() {
			bool editingAllowed = true;

			// Meta date and meta numeric zone sources disable the edit command; every other source
			// type allows editing.
			if( Connection.Source is MetaDateZoneSource || Connection.Source is MetaNumericZoneSource ) {
				editingAllowed = false;
			}

			return editingAllowed;
		}

		/// <summary>
		/// Delete this Entry
		/// </summary>
		private void DeleteEntry() {
			// Here the XML item owner is tried first, the reverse of the order in EditEntry.
			if( ParentXmlItem != null ) {
				ParentXmlItem.DeleteEntry( this );
			} else if( ParentField != null ) {
				ParentField.DeleteEntry( this );
			} else {
				throw new Exception( "Error in ValueTargetVM. Neither ParentField nor ParentXmlItem is set." );
			}

		}

		protected override void RegisterForMessages() {
			base.RegisterForMessages();
			Messenger.Default.Register<ImportedDocTypesChangedEventArgs>( this, OnImportedDocTypesChanged );
		}

		public override void Cleanup() {
			// Unregisters the same handler before base cleanup, so later changes to the imported
			// document types no longer raise notifications on this wrapper.
			Messenger.Default.Unregister<ImportedDocTypesChangedEventArgs>( this, OnImportedDocTypesChanged );
			base.Cleanup();
		}

		private void OnImportedDocTypesChanged( ImportedDocTypesChangedEventArgs e ) {
			// Only raises the notification; bindings then re-read ElementEditingEnabled, which
			// works out the new state from Locator.CurrentMode.
			RaisePropertyChanged( ElementEditingEnabledPropertyName );
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// True if the element may be edited for the currently imported document types
		/// </summary>
		public bool ElementEditingEnabled {
			get {
				// When no imported document types are known, editing is allowed. Otherwise it is
				// allowed when "Pdf" is the only imported type, or when the value is not tied to a
				// zone. For example, Pdf plus one other type, with a zone source, gives false.
				if( Locator.CurrentMode.CurrentImportDocTypes == null ) {
					return true;
				}
				return ( Locator.CurrentMode.CurrentImportDocTypes.Count == 1 && Locator.CurrentMode.CurrentImportDocTypes.Contains( "Pdf" ) ) || !IsConnectedToZone;
			}
		}

		/// <summary>
		/// Connected Source
		/// </summary>
		public ZoneSource Source {
			get {
				return source;

			}

			set {
				if( source == value ) {
					return;
				}

				source = value;
				RaisePropertyChanged( SourcePropertyName );
			}
		}


		/// <summary>
		/// Link to the Field the Value is linked to
		/// </summary>
		public FieldVM ParentField {
			get {
				return parentField;

			}

			set {
				if( parentField == value ) {
					return;
				}

				parentField = value;
				RaisePropertyChanged( ParentFieldPropertyName );
			}
		}

		/// <summary>
		/// Link to the XmlItemVM the Value is linked to
		/// </summary>
		public XmlItemVM ParentXmlItem {
			get {
				return parentXmlItem;

			}

			set {
				if( parentXmlItem != value ) {
					parentXmlItem = value;
					RaisePropertyChanged( ParentXmlItemPropertyName );
				}
			}
		}



		/// <summary>
		/// The DWFieldType of the connected Field or XmlItem
		/// </summary>
		public DWFieldType TargetType {
			get {
				// A field owner supplies its model's type. An XML item gives Date or Numeric by
				// its subtype. No owner, or any other XML item, gives Text.
				DWFieldType dwFieldType = DWFieldType.Text;
				if( ParentField != null ) {
					dwFieldType = ParentField.Model.DWFieldType;
				} else if( ParentXmlItem != null ) {
					if( ParentXmlItem is XmlDateItemVM ) {
						dwFieldType = DWFieldType.Date;
					} else if( ParentXmlItem is XmlNumericItemVM ) {
						dwFieldType = DWFieldType.Numeric;
					}
				}
				return dwFieldType;

			}

		}

		public Connection Connection {
			get {
				return connection;
			}

			set {
				if( connection == value ) {
					return;
				}

				connection = value;
				RaisePropertyChanged( ConnectionPropertyName );
			}
		}

		public Uri ValueTargetImage {
			get {
				if( Connection != null ) {
					// Fixed values and system variables get the fixed image; every other source,
					// and a null Connection, gets the connected image.
					if( Connection.Source is FixedValue || Connection.Source is DWSystemVariable ) {
						return new Uri( "/RalviVik.Printer.Configurator;component/Images/fixed.png", UriKind.RelativeOrAbsolute );
					}
				}
				return new Uri( "/RalviVik.Printer.Configurator;component/Images/connected.png", UriKind.RelativeOrAbsolute );
			}
		}

		/// <summary>
		/// The Text in zones
		/// </summary>
		public Zone ZoneLayout {
			get {
				return zoneLayout;

			}

			set {
				if( zoneLayout == value ) {
					return;
				}

				// Detaches from the old zone before switching, so its later changes stop reaching
				// this wrapper, then attaches to the new one; null is handled on either side.
				if( zoneLayout != null ) {
					zoneLayout.PropertyChanged -= new PropertyChangedEventHandler( zoneLayout_PropertyChanged );
				}

				zoneLayout = value;

				if( zoneLayout != null ) {
					zoneLayout.PropertyChanged += new PropertyChangedEventHandler( zoneLayout_PropertyChanged );
				}

				RaisePropertyChanged( ZoneLayoutPropertyName );
			}
		}

		private void zoneLayout_PropertyChanged( object sender, PropertyChangedEventArgs e ) {
			// ParentField is announced as changed as well, so bindings that go through it re-read;
			// each owner that is set is also told to refresh its summary icon tooltip.
			RaisePropertyChanged( ParentFieldPropertyName );
			RaisePropertyChanged( ParsedTextPropertyName );
			if( ParentField != null ) {
				ParentField.RaiseSummaryIconTooltipChanged();
			}
			if( ParentXmlItem != null ) {
				ParentXmlItem.RaiseSummaryIconTooltipChanged();
			}
		}

		/// <summary>
		/// The Prefix for connected Zones
		/// </summary>
		public string Prefix {
			get {
				// The prefix lives on Connection.Source, not in a field here; the setter always
				// raises the notification, even when the value is unchanged.
				return Connection.Source.Prefix;
			}

			set {
				Connection.Source.Prefix = value;
				RaisePropertyChanged( "Prefix" );
			}
		}



		/// <summary>
		/// The Text in the ZoneLayout or the value if a FixedValue is connected or the name if a variable is connected
		/// </summary>
		public string Text {
			get {
				// Zone text is used only when a zone layout is attached; otherwise the first
				// matching value type decides, and anything else yields string.Empty.
				if( Connection.Source is ZoneSource && ZoneLayout != null ) {
					return ZoneLayout.Text;
				} else if( Connection.Source is DateValue ) {
					return ( ( DateValue )Connection.Source ).Value.ToShortDateString();
				} else if( Connection.Source is NumericValue ) {
					// The value is cast to float before formatting. Without a field owner the
					// default format is used; with one, DigitsAfterDecimalPoint 2 gives "N2", so
					// 1234.5 shows as 1,234.50 under an English culture.
					float value = ( float )( ( NumericValue )Connection.Source ).Value;
					if( ParentField == null ) {
						return value.ToString();
					}
					int digits = ParentField.Model.DigitsAfterDecimalPoint;
					string format = "N" + digits.ToString();
					return value.ToString( format );
				} else if( Connection.Source is StringValue ) {
					return ( ( StringValue )Connection.Source ).Value;
				} else if( Connection.Source is DWSystemVariable ) {
					return ( ( DWSystemVariable )Connection.Source ).Name.ToString();
				} else {
					return string.Empty;
				}
			}


		}

		/// <summary>
		/// Lets other code force bindings to re-read ParsedText.
		/// </summary>
		public void RaiseParsedTextChanged() {
			RaisePropertyChanged( ParsedTextPropertyName );
		}

		public DWFieldType FieldType {
			get {
				// Gives the same result as TargetType; ParsedText uses this one to choose its
				// formatting branch.
				DWFieldType dwFieldType = DWFieldType.Text;
				if( ParentField != null ) {
					dwFieldType = ParentField.Model.DWFieldType;
				} else if( ParentXmlItem != null ) {
					if( ParentXmlItem is XmlDateItemVM ) {
						dwFieldType = DWFieldType.Date;
					} else if( ParentXmlItem is XmlNumericItemVM ) {
						dwFieldType = DWFieldType.Numeric;
					}
				}
				return dwFieldType;
			}
		}


		/// <summary>
		/// The parsed text of the connected zone or value or ""
		/// </summary>
		public string ParsedText {
			get {
				System.Globalization.CultureInfo ci;
				string returnValue = string.Empty;
				// With no zone source, the connection's display Text is flattened to one line;
				// keyword fields first trim and then join their keywords through the keyword
				// helpers.
				if( Source == null ) {
					if( FieldType == DWFieldType.Keyword ) {
						return CommonHelper.KeywordsToSingleLine( CommonHelper.TrimKeywords( Text ) );
					} else {
						return CommonHelper.TextToSingleLine( Text );
					}
				}

				// From here on a zone source is set; without zone text there is nothing to parse.
				if( ZoneLayout == null ) {
					return string.Empty;
				}
				if( Source is MetaDateZoneSource ) {
					// Meta date zones already carry a typed date, so no format parsing happens; an
					// unset date shows as empty.
					MetaDateZone mdZone = ZoneLayout as MetaDateZone;
					if( !mdZone.DateSpecified ) {
						return string.Empty;
					} else {
						return mdZone.Date.ToShortDateString();
					}
				}
				if( Source is MetaNumericZoneSource ) {
					MetaNumericZone mnZone = ZoneLayout as MetaNumericZone;
					if( !mnZone.NumberSpecified ) {
						return string.Empty;
					} else {
						double d = mnZone.Number;
						// An XmlItem parent leaves ParentField null, so the number is shown
						// without rounding, as in the numeric branch below.
						if( ParentField == null ) {
							return d.ToString();
						}
						int digits = ParentField.Model.DigitsAfterDecimalPoint;
						// Rounds to the field's digits, so 2.456 with 2 digits gives 2.46. The
						// current format info is read-only, so NumberDecimalDigits is set on a
						// clone.
						double rounded = Math.Round( d, digits );
						System.Globalization.NumberFormatInfo nfi = ( System.Globalization.NumberFormatInfo )System.Globalization.NumberFormatInfo.CurrentInfo.Clone();
						nfi.NumberDecimalDigits = digits;
						string text = rounded.ToString( nfi );
						return text;
					}
				}

				string parsedText = ZoneLayout.Text;

				// By default only the first line of multi-line zone text is kept.
				string[] allLines = parsedText.Split( '\n' );
				if( allLines.Length > 1 ) {
					parsedText = allLines[ 0 ];
				}
				
				// The substring definition runs on the full zone text, not on the first line, and
				// its result replaces the line taken above.
				if( Source.SubstringDefinition != null ) {
					parsedText = substringProcessor.Get( ZoneLayout.Text, Source.SubstringDefinition );
				}

				if( Source.StringMappings != null ) {
					// String mappings rewrite parsedText in place through the ref parameter, after
					// any substring cut.
					Recognition.StringMappingExtensions.Replace( Source.StringMappings, ref parsedText );
				}


				switch( FieldType ) {
					case DWFieldType.Date:
						// Without a date format, the result stays empty. Parsing must match the
						// format exactly, in the named culture, or in the invariant culture when
						// the culture is "Custom".
						DateFormatString dateFormat = Source.DateTimeFormat;
						if( dateFormat != null && dateFormat.DateFormat != null ) {
							DateTime dt = DateTime.MinValue;

							if( dateFormat.Culture == "Custom" ) {
								ci = System.Globalization.CultureInfo.InvariantCulture;
							} else {
								ci = new System.Globalization.CultureInfo( dateFormat.Culture );
							}

							bool result = false;
							if( !string.IsNullOrEmpty( parsedText ) ) {
								// Replaces every character with code 173 by code 45 before
								// parsing, so text containing the former still matches a format
								// that uses the latter.
								char c173 = Convert.ToChar( 173 );
								char c45 = Convert.ToChar( 45 );
								string checkedParsedText = parsedText.Replace( c173, c45 );
								result = DateTime.TryParseExact( checkedParsedText, dateFormat.DateFormat, ci, System.Globalization.DateTimeStyles.None, out dt );
							}

							// On success the date is stored on Source.ParsedText in short date
							// form and returned. On failure a localized cannot-be-parsed message
							// is returned, and Source.ParsedText keeps its earlier value.
							if( result ) {
								Source.ParsedText = dt.ToShortDateString();
								returnValue = Source.ParsedText;
							} else {
								returnValue = App.Instance.Localization.GetLocalizedString( "DWPC_FormatDialog_txtCannotBeParsed" );
							}
						}
						break;
					case DWFieldType.Numeric:
						SimpleNumberFormatDescription numberFormat = Source.NumberFormatDescription;
						if( numberFormat != null ) {
							if( numberFormat.Culture == "Custom" ) {
								// A culture built from the empty name is writable, unlike
								// CultureInfo.InvariantCulture, so the custom separators can be
								// set on it; missing settings fall back to "-", "," and ".".
								ci = new System.Globalization.CultureInfo( string.Empty );
								ci.NumberFormat.NegativeSign = numberFormat.NegativeSign == null ? "-" : numberFormat.NegativeSign;
								ci.NumberFormat.NumberGroupSeparator = numberFormat.GroupSeparator == null ? "," : numberFormat.GroupSeparator;
								ci.NumberFormat.NumberDecimalSeparator = string.IsNullOrEmpty( numberFormat.DecimalSeparator ) ? "." : numberFormat.DecimalSeparator; ;
							} else {
								ci = new System.Globalization.CultureInfo( numberFormat.Culture );
							}

							if( ParentField != null ) {
								ci.NumberFormat.NumberDecimalDigits = ParentField.Model.DigitsAfterDecimalPoint;
							}

							double d;
							// NumberStyles.Number accepts a sign, group separators and one decimal
							// separator. For example, "1.234,5" with custom group "." and decimal
							// "," parses to 1234.5.
							bool result = double.TryParse( parsedText, System.Globalization.NumberStyles.Number, ci, out d );
							if( result ) {
								// Output uses the current culture with "N", so 1234.5 rounded to 2
								// digits becomes 1,234.50 under an English culture. Without a
								// field owner, "N" uses the culture's default number of digits.
								System.Globalization.NumberFormatInfo nf = ( System.Globalization.NumberFormatInfo )System.Globalization.CultureInfo.CurrentCulture.NumberFormat.Clone();
								if( ParentField != null ) {
									double rounded = Math.Round( d, ParentField.Model.DigitsAfterDecimalPoint );
									nf.NumberDecimalDigits = ParentField.Model.DigitsAfterDecimalPoint;
									Source.ParsedText = rounded.ToString( "N", nf );
								} else {
									Source.ParsedText = d.ToString( "N", nf );
								}
								returnValue = Source.ParsedText;
							} else {
								returnValue = App.Instance.Localization.GetLocalizedString( "DWPC_FormatDialog_txtCannotBeParsed" );
							}

						}
						break;
					default:
						if( parsedText != null ) {
							if( FieldType == DWFieldType.Keyword ) {
								// Keyword fields return here through the keyword helpers, skipping
								// the trim and length limit below.
								return CommonHelper.KeywordsToSingleLine( CommonHelper.TrimKeywords( parsedText ) );
							} else {
								returnValue = parsedText.Trim();
								if( ParentField != null ) {
									// Memo fields always get a limit of 65536 in place of the
									// model's MaxLength, and a limit of zero or less means no cut.
									// Trimming comes first, so MaxLength 5 turns "  Invoice " into
									// "Invoi".
									int maxLength = ParentField.Model.MaxLength;
									if( FieldType == DWFieldType.Memo ) {
										maxLength = 65536;
									}
									if( maxLength > 0 ) {
										if( returnValue.Length > maxLength ) {
											returnValue = returnValue.Substring( 0, maxLength );
										}
									}
								}
								returnValue = CommonHelper.TextToSingleLine( returnValue );
							}

						}
						break;
				}
				// Date and numeric fields without a format, and text fields with null parsedText,
				// end here with string.Empty.
				return returnValue;
			}
		}

		/// <summary>
		/// True if the wrapper is connected to a zone
		/// </summary>
		public bool IsConnectedToZone {
			get {
				// True only for a ZoneSource in Source; Connection.Source is not checked here.
				return ( Source != null && Source is ZoneSource );
			}
		}

		public string DeleteEntryTooltip {
			get {
				return App.Instance.Localization.GetLocalizedString( "DWPC_IndexingPage_DeleteEntryTooltip" );
			}
		}

		public string EditEntryTooltip {
			get {
				return App.Instance.Localization.GetLocalizedString( "DWPC_IndexingPage_EditEntryTooltip" );
			}
		}

		public Visibility IsConnectedToZoneVisibility {
			get {
				if( IsConnectedToZone ) {
					return Visibility.Visible;
				}
				return Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Name of TargetType in Localized Language
		/// </summary>
		public string TargetTypeName {
			get {
				// Zone sources, fixed values and system variables get localized type names; any
				// other source, or a null Connection, gives an empty string.
				string text = string.Empty;
				if( Connection != null ) {
					if( Connection.Source is ZoneSource ) {
						text = App.Instance.Localization.GetLocalizedString( "DWPC_ValueTargetType_Connection" );
					} else if( Connection.Source is FixedValue ) {
						text = App.Instance.Localization.GetLocalizedString( "DWPC_ValueTargetType_FixedValue" );
					} else if( Connection.Source is DWSystemVariable ) {
						text = App.Instance.Localization.GetLocalizedString( "DWPC_ValueTargetType_DynamicValue" );
					}
				}
				return text;
			}
		}

		public Visibility TargetTypeIconVisibility {
			get {
                return Visibility.Visible;
			}

		}

		public byte[] TargetTypeIcon {
			get {
				byte[] image = null;
				if( Connection != null ) {
                    // Checks run in order, so the first matching source type picks the icon; no
                    // match, or a null Connection, returns null.
                    if( Connection.Source is ItemZoneSource ) {
						image = LoadImageFromResources( "Images/tp_Zone_16.png" );
                    } else if( Connection.Source is BarcodeZoneSource ) {
						image = LoadImageFromResources( "Images/BarcodeZone_16.png" );
                    } else if( Connection.Source is StringValue ) {
						image = LoadImageFromResources( "Images/text_field_indicator.png" );
                    } else if( Connection.Source is NumericValue ) {
						image = LoadImageFromResources( "Images/numeric_field.png" );
                    } else if( Connection.Source is DateValue ) {
						image = LoadImageFromResources( "Images/date_field.png" );
                    } else if( Connection.Source is DWSystemVariable ) {
						image = LoadImageFromResources( "Images/16.png" );
					} 
				}
				return image;
			}
		}


		private byte[] LoadImageFromResources( string relativeUri ) {
			string uri = "RalviVik.Printer.Configurator";

			// Builds a component path in this assembly, such as
			// "RalviVik.Printer.Configurator;component/Images/16.png", and reads the whole
			// resource stream into a byte array.
			var sr = Application.GetResourceStream( new Uri( string.Format( "{0};component/{1}", uri, relativeUri ), UriKind.Relative ) );
			using( var br = new BinaryReader( sr.Stream ) ) {
				byte[] bytes = br.ReadBytes( ( int )sr.Stream.Length );
				return bytes;
			}
		}
		#endregion
	}
}
