/*
 * Checks a SmartConnect configuration for parts that exist but do nothing useful, and collects one
 * warning or info message per finding into a single ValidationStepResult. Validate creates that
 * result and passes it through each numbered check in turn, and each check appends its own
 * messages. The checks read recognition fields and their incoming connections, control definitions
 * and buttons, zone definitions, anchor definitions and the connections that start from zones.
 * Message text comes from the strings provider, keyed by a resource name and a check code such as
 * "C07".
 */
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.Common;
using System.Linq;
using System;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
	public class ValidateSuperfluousParts : ValidationStepBase
	{
		public ValidateSuperfluousParts()
			: base("ValidateSuperfluousParts")
		{
		}

		public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
		{

			// The single result object is shared by every check, so the messages come out grouped
			// in call order from C01 to C10.
			var result = ValidationStepResult.Create(this, messageProvider);

			SuperflousC01(configuration, messageProvider, result);
			SuperflousC02(configuration, messageProvider, result);
			SuperflousC03(configuration, messageProvider, result);
			SuperflousC04(configuration, messageProvider, result);
			SuperflousC05(configuration, messageProvider, result);
			SuperflousC06(configuration, messageProvider, result);
			SuperflousC07(configuration, messageProvider, result);
			SuperflousC08(configuration, messageProvider, result);
			SuperflousC09(configuration, messageProvider, result);
			SuperflousC10(configuration, messageProvider, result);
			return result;
		}

		private static void SuperflousC01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// A field is picked when its type is not Int and at least one of its value targets has
			// an incoming connection. For example, a DateTime field with one target carrying two
			// connections is picked, while an Int field is never picked.
			var invalidRecognitionFields = configuration.Header.Target.Fields.Where(field => field.DWFieldType != DWFieldType.Int && field.ValueTargets.Count(vt => vt.IncomingConnection.Count > 0) > 0).ToArray();

			foreach (var field in invalidRecognitionFields)
			{
				// The source may be null when no connection comes from a zone, and the
				// null-conditional arguments then pass null into the message.
				var source = FirstZoneSource(field);
				result.AddValidationMessage(
					new ExecutionMessageType()
					{
						ObjectIdentifier = field.Guid.ToString(),
						Severity = MessageSeverityType.Warning,
						ElementName = "--",
						ObjectKind = ObjectKind.Field,
						Text =
							new System.Collections.ObjectModel.ObservableCollection<string>() {
									messageProvider.GetFormattedString(
											"Validate_C01_FieldContansNumberFormatDescriptionDWFieldTypeIsNotNumeric",
											"C01",
											field.DBFieldName, source?.NumberFormatDescription?.Culture, source?.ZoneDefGuid)
							}
					});
			}
		}

		private static void SuperflousC02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// Same selection as C01 but against DateTime. A field with no connected value target
			// is never reported, whatever its type.
			var invalidRecognitionFields = configuration.Header.Target.Fields.Where(field => field.DWFieldType != DWFieldType.DateTime && field.ValueTargets.Count(vt => vt.IncomingConnection.Count > 0) > 0).ToArray();

			foreach (var field in invalidRecognitionFields)
			{
				var source = FirstZoneSource(field);
				result.AddValidationMessage(
					new ExecutionMessageType()
					{
						ObjectIdentifier = field.Guid.ToString(),
						Severity = MessageSeverityType.Warning,
						ElementName = "--",
						ObjectKind = ObjectKind.Field,
						Text =
							new System.Collections.ObjectModel.ObservableCollection<string>() {
									messageProvider.GetFormattedString(
											"Validate_C02_FieldContansDateTimeFormatDescriptionDWFieldTypeIsNotDateTime",
											"C02",
											field.DBFieldName, source?.DateTimeFormat?.DateFormat, source?.ZoneDefGuid)
							}
					});
			}
		}

		private static void SuperflousC03(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// There is no type test here, so every field with at least one connected value target
			// is reported.
			var invalidRecognitionFields = configuration.Header.Target.Fields.Where(field => field.ValueTargets.Count(vt => vt.IncomingConnection.Count > 0) > 0).ToArray();

			foreach (var field in invalidRecognitionFields)
			{
				var source = FirstZoneSource(field);
				result.AddValidationMessage(
					new ExecutionMessageType()
					{
						ObjectIdentifier = field.Guid.ToString(),
						Severity = MessageSeverityType.Warning,
						ElementName = "--",
						ObjectKind = ObjectKind.Field,
						Text =
							new System.Collections.ObjectModel.ObservableCollection<string>() {
									messageProvider.GetFormattedString(
											"Validate_C03_ListZoneSourceElementWithNumericFormatOrDateFormatDescription",
											"C03",
											field.Guid, field.DBFieldName, source?.ZoneDefGuid)
							}
					});
			}
		}

		/// <summary>
		/// The zone source of the first connection into the field; null when none comes from a zone.
		/// </summary>
		private static ZoneSource FirstZoneSource(RecognitionField field)
		{
			// Connections are flattened in value-target order, and non-zone sources are skipped.
			// If the first connection comes from another kind of source and the second from a
			// zone, the second connection's zone source is returned.
			return field.ValueTargets.SelectMany(vt => vt.IncomingConnection).Select(ic => ic.Source).OfType<ZoneSource>().FirstOrDefault();
		}

		private static void SuperflousC04(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			foreach (var controlDef in configuration.GetAllControlDefs())
			{
				// The control list is fetched again for each definition, and only
				// SmartConnectButton instances are counted. Two or more buttons sharing one
				// definition's Guid raise the warning, while exactly one or none does not.
				if (configuration.GetAllControls().OfType<SmartConnectButton>().Count(btn => btn.DefGuid == controlDef.Guid) > 1)
				{
					result.AddValidationMessage(new ExecutionMessageType()
					{
						ElementName = "--",
						ObjectKind = ObjectKind.ControlDefHead,
						Severity = MessageSeverityType.Warning,
						Text = new System.Collections.ObjectModel.ObservableCollection<string>() {
								messageProvider.GetFormattedString(
										"Validate_C04_ControlDefWithMoreThenOneButton",
										"C04",
										controlDef.Guid, controlDef.Name)
							}
					});
				}
			}
		}

		private static void SuperflousC05(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
		}

		private static void SuperflousC06(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
		}

		private void SuperflousC07(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// This collects the zone definition Guid of every connection whose source is a
			// ZoneSource. Duplicates remain when a zone feeds several connections, which does not
			// affect the Contains test below.
			var connections = (from conn in configuration.GetAllConnections()
							   select new
							   {
								   connection = conn,
								   connectionSource = conn.Source as ZoneSource
							   } into d
							   where d.connectionSource != null
							   select d.connectionSource.ZoneDefGuid).ToArray();

			foreach (var zoneDef in configuration.Body.ZoneDefs)
			{
				// Null entries are skipped. A zone is reported when no connection starts from it.
				if (zoneDef != null &&
					!connections.Contains(zoneDef.Guid))
				{
					result.AddValidationMessage(new ExecutionMessageType()
					{
						ElementName = "--",
						ObjectKind = ObjectKind.Zone,
						Severity = MessageSeverityType.Warning,
						Text = new System.Collections.ObjectModel.ObservableCollection<string>()
						{
							messageProvider.GetFormattedString("Validate_C07_ZoneDefDoesNotHaveAnyOutgoingConnection", "C07", zoneDef.Guid, zoneDef.Name)
						}
					});
				}
			}
		}

		private void SuperflousC08(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			foreach (var customAnchor in configuration.GetAllAnchorDefs())
			{
				// Every zone definition is cast to SourceZoneDef, so each entry must be one or the
				// cast throws. An anchor is reported when no zone both refers to its Guid and uses
				// AnchorType.Custom.
				if (configuration.Body.ZoneDefs.Count(zoneDef =>
					((SourceZoneDef)zoneDef).AnchorDefGuid == customAnchor.Guid &&
					((SourceZoneDef)zoneDef).AnchorType == AnchorType.Custom) < 1)
				{
					result.AddValidationMessage(new ExecutionMessageType()
					{
						ElementName = "--",
						ObjectKind = ObjectKind.Anchor,
						Severity = MessageSeverityType.Warning,
						Text = new System.Collections.ObjectModel.ObservableCollection<string>()
						{
							messageProvider.GetFormattedString("Validate_C08_CustomAnchorIsNotUsed", "C08", customAnchor.Guid)
						}
					});
				}
			}
		}

		private void SuperflousC09(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			foreach (var customAnchor in configuration.GetAllAnchorDefs())
			{
				// hasUnconnectedZone becomes true when at least one custom-anchored zone on
				// this anchor has no outgoing connection; one such zone is enough to raise the
				// message, even if others are connected.
				var hasUnconnectedZone = false;
				ZoneDef unconnectedZoneDef = null;
				// Only zones tied to this anchor with AnchorType.Custom are examined, and these
				// are the same zones that count as using the anchor in C08.
				foreach (var zoneDef in configuration.Body.ZoneDefs.Where(zoneDef => ((SourceZoneDef)zoneDef).AnchorDefGuid == customAnchor.Guid &&
					((SourceZoneDef)zoneDef).AnchorType == AnchorType.Custom))
				{
					// A zone is unconnected when none of the configuration's connections has a
					// ZoneSource with its Guid.
					if (configuration.GetAllConnections().Count(item => item.Source is ZoneSource && ((ZoneSource)item.Source).ZoneDefGuid == zoneDef.Guid) == 0)					{
						hasUnconnectedZone = true;
						// This is overwritten on each hit, so the message names the last
						// unconnected zone in ZoneDefs order. For example, with zones A and B both
						// unconnected, B is named.
						unconnectedZoneDef = zoneDef;
					}
				}

				if (hasUnconnectedZone)
				{
					// Unlike the other checks this message is Info rather than Warning, and only
					// one message is produced per anchor however many zones are unconnected.
					result.AddValidationMessage(new ExecutionMessageType()
					{
						ElementName = "--",
						ObjectKind = ObjectKind.Anchor,
						Severity = MessageSeverityType.Info,
						Text = new System.Collections.ObjectModel.ObservableCollection<string>()
						{
							messageProvider.GetFormattedString("Validate_C09_CustomAnchorIsReferencedByUnconnectedZone", "C09", customAnchor.Guid, customAnchor.Name, unconnectedZoneDef.Name)
						}
					});
				}
			}
		}

		private void SuperflousC10(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
		}
	}
}
