/*
 * Checks that GUID references inside a SmartConnectConfiguration resolve to definitions that
 * exist, and that each anchor, zone and control definition is used by exactly one matching
 * element. Validate runs six checks in a fixed order, A01 through A06, and each one appends
 * warnings to one shared ValidationStepResult, so messages come out grouped by rule in that order.
 * No check stops the others, and a configuration with several broken references gets one warning
 * per offending reference. Message texts come from the strings provider by key, with the rule code
 * and the offending GUIDs as format arguments.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
	/// <summary>
	/// Class responsible for validation Referential Integrity.
	/// </summary>
	public class ValidateReferentialIntegrity : ValidationStepBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ValidateReferentialIntegrity"/> class.
		/// </summary>
		public ValidateReferentialIntegrity() : base("ValidateReferentialIntegrity")
		{
		}

		/// <summary>
		/// Validates configuration.
		/// </summary>
		/// <param name="configuration">Configuration to be analized.</param>
		/// <param name="messageProvider">String provider for users messages.</param>
		public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
		{
			// The result is created once and handed to every rule method, which add to it in
			// place; the rules themselves return nothing.
			var result = ValidationStepResult.Create(this, messageProvider);

			RefIntegA01(configuration, messageProvider, result);
			RefIntegA02(configuration, messageProvider, result);
			RefIntegA03(configuration, messageProvider, result);
			RefIntegA04(configuration, messageProvider, result);
			RefIntegA05(configuration, messageProvider, result);
			RefIntegA06(configuration, messageProvider, result);

			return result;
		}

		//A01 - The connections Source need to point to the ZoneSource only
		// (ItemZoneSource/ListZoneSource) defined in the configuration.
		private static void RefIntegA01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			foreach (var conn in configuration.GetAllConnections())
			{
				// Connections with any other source type are skipped, so only zone-based sources
				// are checked against the zone definitions.
				if (conn.Source is ItemZoneSource || conn.Source is ListZoneSource)
				{
					var zoneSource = (ZoneSource) conn.Source;
					// A count of zero means no zone definition returned by GetAllZoneDefs carries
					// the referenced GUID, so the connection points to nothing.
					if (configuration.GetAllZoneDefs().Count(item => item.Guid == zoneSource.ZoneDefGuid) == 0)
					{
						// The object identifier is the missing zone definition GUID, not the
						// connection's own GUID; the connection GUID only appears inside the
						// message text.
						result.AddValidationMessage(new ExecutionMessageType
							{
								Severity = MessageSeverityType.Warning,
								ObjectIdentifier = zoneSource.ZoneDefGuid.ToString(),
								ElementName = "--",
								ObjectKind = ObjectKind.Connection,
								Text = new ObservableCollection<string> {
                                            messageProvider.GetFormattedString("Validate_A01_ConnectionZoneSourceWithIncorrectZoneDef", "A01", conn.Guid, zoneSource.ZoneDefGuid)
                                        }
							});
					}
				}
			}
		}

		//A02 - The Face Layout PointToClassification need to point to a FaceSample defined in the configuration.
		private static void RefIntegA02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// Only the first face layout is compared against the sample.
			FaceLayout faceLayout = configuration.GetFirstFaceLayout();
			// When there is no face sample the check is skipped, so a layout with any
			// FaceSampleGuid passes; a warning comes only when a sample is present and its Guid
			// differs.
			if (configuration.Body.Sample.FaceSamples.FaceSample != null && configuration.Body.Sample.FaceSamples.FaceSample.Guid != faceLayout.FaceSampleGuid)
			{
                result.AddValidationMessage(new ExecutionMessageType
							{
								Severity = MessageSeverityType.Warning,
								ObjectIdentifier = faceLayout.FaceSampleGuid.ToString(),
								ElementName = faceLayout.Name,
								ObjectKind = ObjectKind.Configuration,
								Text = new ObservableCollection<string> {
                                           messageProvider.GetFormattedString("Validate_A02_FaceLayoutPointToIncorrectFaceSample", "A02", faceLayout.FaceSampleGuid)
                                        }
                            });
			}
		}

		private static void RefIntegA03(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// A03 to A05 read the face layout reached directly through Body.Layout, while A02 uses
			// GetFirstFaceLayout.
			FaceLayout faceLayout = configuration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout;
			foreach (var zone in faceLayout.Zones)
			{
				// Each zone in the layout must resolve to a zone definition by DefGuid; one
				// warning is added per unresolved zone, so two zones sharing the same missing
				// DefGuid give two warnings.
				if (configuration.GetAllZoneDefs().Count(item => item.Guid == zone.DefGuid) == 0)
				{
					result.AddValidationMessage(new ExecutionMessageType
							{
								Severity = MessageSeverityType.Warning,
								ObjectIdentifier = zone.DefGuid.ToString(),
								ElementName = "--",
								ObjectKind = ObjectKind.Zone,
								Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_A03_ZoneWithIncorrectZoneDef", "A03", zone.DefGuid) }
							});
				}
			}
		}

		private static void RefIntegA04(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			FaceLayout faceLayout = configuration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout;
			foreach (var anchor in faceLayout.Anchors)
			{
				// Same lookup as A03, but for anchors against the anchor definitions.
				if (configuration.GetAllAnchorDefs().Count(item => item.Guid == anchor.DefGuid) == 0)
				{
					result.AddValidationMessage(new ExecutionMessageType
							{
								Severity = MessageSeverityType.Warning,
								ObjectIdentifier = anchor.DefGuid.ToString(),
								ElementName = "--",
								ObjectKind = ObjectKind.Anchor,
								Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_A04_AnchorWithIncorrectAnchorDef", "A04", anchor.DefGuid) }
							});
				}
			}
		}

		private static void RefIntegA05(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			FaceLayout faceLayout = configuration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout;
			foreach (var control in faceLayout.Controls)
			{
				// Every control in the layout is checked here, whatever its type, whereas A06
				// counts only buttons.
				if (configuration.GetAllControlDefs().Count(item => item.Guid == control.DefGuid) == 0)
				{
					result.AddValidationMessage(new ExecutionMessageType
							{
								Severity = MessageSeverityType.Warning,
								ObjectIdentifier = control.DefGuid.ToString(),
								ElementName = "--",
								ObjectKind = ObjectKind.Configuration,
								Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_A05_ButtonWithIncorrectControlDef", "A05", control.DefGuid) },
							});
				}
			}
		}

		private static void RefIntegA06(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// A06 works in the opposite direction to A03-A05: it starts from each definition in
			// Body and requires exactly one element that uses it.
			foreach (var anchorDef in configuration.Body.AnchorDefs)
			{
				// The test against 1 catches both an unused definition (count 0) and a shared one;
				// for example, an anchor definition referenced by two anchors gives a count of 2
				// and a warning.
				if (configuration.GetAllAnchors().Count(item => item.DefGuid == anchorDef.Guid) != 1)
				{
					result.AddValidationMessage(new ExecutionMessageType
						{
							Severity = MessageSeverityType.Warning,
							ObjectIdentifier = anchorDef.Guid.ToString(),
							ElementName = "--",
							ObjectKind = ObjectKind.Anchor,
							Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_A06", "A06", anchorDef.Guid) }
						});
				}
			}

			foreach (var zoneDef in configuration.Body.ZoneDefs)
			{
				// Only ItemZone and ListZone instances count toward a zone definition's usage;
				// zones of other types that carry the same GUID are ignored.
				if (configuration.GetAllZones().Where(zone => zone is ItemZone || zone is ListZone).Count(item => item.DefGuid == zoneDef.Guid) != 1)
				{
					// All three loops use the same Validate_A06 text, so the ObjectKind (Anchor,
					// Zone or Configuration) is what tells the warnings apart.
					result.AddValidationMessage(new ExecutionMessageType
                    {
                        Severity = MessageSeverityType.Warning,
						ObjectIdentifier = zoneDef.Guid.ToString(),
						ElementName = "--",
						ObjectKind = ObjectKind.Zone,
						Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_A06", "A06", zoneDef.Guid) }
                    });
				}
			}

            foreach (var controlDef in configuration.Body.ControlDefs)
            {
                // Only SmartConnectButton controls are counted, so a control definition used only
                // by other control types is reported as unused.
                if (configuration.GetAllControls().Where(cntr => cntr is SmartConnectButton).Count(btn => btn.DefGuid == controlDef.Guid) != 1)
                {
                    result.AddValidationMessage(new ExecutionMessageType
                    {
                        Severity = MessageSeverityType.Warning,
                        ObjectIdentifier = controlDef.Guid.ToString(),
                        ElementName = "--",
                        ObjectKind = ObjectKind.Configuration,
                        Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_A06", "A06", controlDef.Guid) }
                    });
                }
            }
		}
	}
}
