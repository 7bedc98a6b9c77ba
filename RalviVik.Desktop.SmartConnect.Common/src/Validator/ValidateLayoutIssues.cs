using System;
using System.ComponentModel;
using System.Linq;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Collections.ObjectModel;
using System.Windows;

//___________________________________________________ using directives ___________________________________________________//

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
	public class ValidateLayoutIssues : ValidationStepBase
	{
		public ValidateLayoutIssues() : base("ValidateLayoutIssues") { }

		//___________________________________________________ public methods ___________________________________________________//

		public override ValidationStepResult
			Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
		{
			// All layout checks add their findings to this one result object. An empty result
			// means no check found a problem.
			var result = ValidationStepResult.Create(this, messageProvider);

			// The checks run in this fixed order, so their messages appear grouped by code from
			// F01 to F11b. F04 and F06 run only for resizable templates, F05 and F07 only for
			// fixed ones, and the rest run for both.
			LayoutIssueF01(configuration, messageProvider, result);
			LayoutIssueF02(configuration, messageProvider, result);
			LayoutIssueF03(configuration, messageProvider, result);
			LayoutIssueF04(configuration, messageProvider, result);
			LayoutIssueF05(configuration, messageProvider, result);
			LayoutIssueF06(configuration, messageProvider, result);
			LayoutIssueF07(configuration, messageProvider, result);
			LayoutIssueF08(configuration, messageProvider, result);
			LayoutIssueF09(configuration, messageProvider, result);
			LayoutIssueF10(configuration, messageProvider, result);
			LayoutIssueF11a(configuration, messageProvider, result);
			LayoutIssueF11b(configuration, messageProvider, result);
			return result;
		}

		/// <summary>
		/// Check if top, left, width and height are integer values
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="messageProvider"></param>
		/// <param name="result"></param>
		private void LayoutIssueF01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// F01 checks zones and buttons only. Text boxes get the same integer check in F11a,
			// with a single message for all of them.
			foreach (Zone currentZone in configuration.GetAllZones())
			{
				if (!checkIfPositionsAreIntegers(currentZone.BoundingBox))
				{
					result.AddValidationMessage(new ExecutionMessageType
					{
						ObjectIdentifier = currentZone.DefGuid.ToString(),
						ElementName = "--",
						ObjectKind = ObjectKind.@Zone,
						Severity = MessageSeverityType.@Error,
						Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F01_ZoneOrButtonPositionContentNotIntValues", "F01", currentZone.DefGuid) }
					});
				}
			}

			// Zones are identified by DefGuid here, but buttons use Guid, so the ObjectIdentifier
			// differs by kind.
			foreach (var currentInputControl in configuration.GetAllControls().Where(ctrl => ctrl is SmartConnectButton))
			{
				if (!checkIfPositionsAreIntegers(currentInputControl.BoundingBox))
				{
					result.AddValidationMessage(new ExecutionMessageType
					{
						ObjectIdentifier = currentInputControl.Guid.ToString(),
						ElementName = "--",
						ObjectKind = ObjectKind.@Button,
						Severity = MessageSeverityType.@Error,
						Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F01_ZoneOrButtonPositionContentNotIntValues", "F01", currentInputControl.Guid) }
					});
				}
			}
		}

		private ObjectKind GetKind(Element element)
		{
			if (element is Zone)
			{
				return ObjectKind.@Zone;
			}

			if (element is Anchor)
			{
				return ObjectKind.@Anchor;
			}

			return ObjectKind.@Button;
		}

		private ObjectKind GetKind(ElementDef element)
		{
			if (element is ZoneDef)
			{
				return ObjectKind.@Zone;
			}

			if (element is AnchorDef)
			{
				return ObjectKind.@Anchor;
			}

			return ObjectKind.@Button;
		}

		/// <summary>
		/// Check if button/zone width and height are positives
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="messageProvider"></param>
		/// <param name="result"></param>
		private void LayoutIssueF02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// Zones and all controls are joined so one pass reports every element whose width or
			// height is zero or negative. Each bad element gets its own Error.
			var allZones = configuration.GetAllZones().Cast<Element>();
			var allControls = configuration.GetAllControls().Cast<Element>();
			var allItems = allZones.Concat(allControls);

			foreach (Element item in allItems.Where(item => !checkIfWidthOrHeightArePositivValues(item.BoundingBox)))
			{
				result.AddValidationMessage(new ExecutionMessageType
				{
					ObjectIdentifier = item.Guid.ToString(),
					ElementName = "--",
					ObjectKind = GetKind(item),
					Severity = MessageSeverityType.@Error,
					Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F02_ZoneOrButtonWidthOrHeightCannotBeZero", "F02", item.Guid) }
				});
			}
		}

		/// <summary>
		/// Check if all buttons are inside the clientArea
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="messageProvider"></param>
		/// <param name="result"></param>
		private void LayoutIssueF03(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			foreach (SmartConnectButton currentButton in configuration.GetAllControls().OfType<SmartConnectButton>())
			{
				// Check if button is out of ClientArea
				var boundingBox = currentButton.BoundingBox;
				// The client area is read again for every button. Its Left and Top are ignored
				// here, so button boxes are compared as if the client area started at 0,0.
				var clientArea = configuration.Body.Sample.FaceSamples.FaceSample.ClientArea;
				if (boundingBox.Left < 0 || boundingBox.Left + boundingBox.Width > clientArea.Width ||
					boundingBox.Top < 0 || boundingBox.Top + boundingBox.Height > clientArea.Height)
				{
					result.AddValidationMessage(new ExecutionMessageType
					{
						ObjectIdentifier = currentButton.Guid.ToString(),
						ElementName = "--",
						ObjectKind = ObjectKind.@Button,
						Severity = MessageSeverityType.@Warning,
						Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F03_ButtonIsOutOfClientArea", "F03", currentButton.Guid) }
					});
				}
			}
		}

		/// <summary>
		/// Check if all zones are inside the clientArea
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="messageProvider"></param>
		/// <param name="result"></param>
		private void LayoutIssueF04(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// This runs only for resizable templates. F05 does the same check for fixed templates,
			// with a lower severity.
			if (!configuration.IsResizable())
				return;
			var clientArea = configuration.Body.Sample.FaceSamples.FaceSample.ClientArea;

			// Only left-anchored zones are checked against the right edge. Right-anchored zones
			// are handled by F06, which measures from the right.
			foreach (SourceZoneDef currentZoneDef in configuration.GetAllZoneDefs().OfType<SourceZoneDef>().Where(item => item.AnchorType == AnchorType.TopLeft || item.AnchorType == AnchorType.BottomLeft))
			{
				var zone = configuration.GetZoneByDefGuid(currentZoneDef.Guid);
				// A zone definition with no matching zone is skipped without a message.
				if (zone != null)
				{
					var boundingBox = zone.BoundingBox;

					if (boundingBox.Left + boundingBox.Width > (clientArea.Left + clientArea.Width))
					{
						F04Message(messageProvider, result, currentZoneDef, zone);
					}
				}
			}

			// Only top-anchored zones are checked against the bottom edge. A top-left zone can get
			// two F04 messages, one for each edge.
			foreach (SourceZoneDef currentZoneDef in configuration.GetAllZoneDefs().OfType<SourceZoneDef>().Where(item => item.AnchorType == AnchorType.TopLeft || item.AnchorType == AnchorType.TopRight))
			{
				var zone = configuration.GetZoneByDefGuid(currentZoneDef.Guid);
				if (zone != null)
				{
					var boundingBox = zone.BoundingBox;

					if (boundingBox.Top + boundingBox.Height > (clientArea.Top + clientArea.Height))
					{
						F04Message(messageProvider, result, currentZoneDef, zone);
					}
				}
			}
		}

		/// <summary>
		/// Every zone-outside message reuses the F08 text key and passes its own code, so the codes
		/// share wording but differ in severity. Here the severity is Warning.
		/// </summary>
		private static void F04Message(IStringsProvider messageProvider, ValidationStepResult result, ZoneDef zoneDef, Zone zone)
		{
			result.AddValidationMessage(new ExecutionMessageType
			{
				ObjectIdentifier = zone.Guid.ToString(),
				ElementName = zoneDef.Name,
				ObjectKind = ObjectKind.@Zone,
				Severity = MessageSeverityType.@Warning,
				Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F08_ZoneExtendsTheClientArea", "F04", zoneDef.Name) }
			});
		}

		/// <summary>
		/// Check if all zones are inside the clientArea
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="messageProvider"></param>
		/// <param name="result"></param>
		private void LayoutIssueF05(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// The merge between resizable template and anchor custom doesn't allow to check this issue so we have instead F06 (and F07) which is a similar check.
			if (configuration.IsResizable())
				return;
			// This is the fixed-template version of F04. The edges are the same, but the finding
			// is only Information.
			var clientArea = configuration.Body.Sample.FaceSamples.FaceSample.ClientArea;

			var list = configuration.GetAllZoneDefs().OfType<SourceZoneDef>();
			foreach (SourceZoneDef currentZoneDef in list.Where(
				item => item.AnchorType == AnchorType.TopLeft || item.AnchorType == AnchorType.BottomLeft))
			{
				var zone = configuration.GetZoneByDefGuid(currentZoneDef.Guid);
				if (zone != null)
				{
					var boundingBox = zone.BoundingBox;

					if (boundingBox.Left + boundingBox.Width > (clientArea.Left + clientArea.Width))
					{
						F05Message(messageProvider, result, currentZoneDef, zone);
					}
				}
			}

			foreach (SourceZoneDef currentZoneDef in list.Where(item => item.AnchorType == AnchorType.TopLeft || item.AnchorType == AnchorType.TopRight))
			{
				var zone = configuration.GetZoneByDefGuid(currentZoneDef.Guid);
				if (zone != null)
				{
					var boundingBox = zone.BoundingBox;

					if (boundingBox.Top + boundingBox.Height > (clientArea.Top + clientArea.Height))
					{
						F05Message(messageProvider, result, currentZoneDef, zone);
					}
				}
			}
		}

		/// <summary>
		/// Same text as F04, but the severity is Information.
		/// </summary>
		private static void F05Message(IStringsProvider messageProvider, ValidationStepResult result, ZoneDef zoneDef, Zone zone)
		{
			result.AddValidationMessage(new ExecutionMessageType
			{
				ObjectIdentifier = zone.Guid.ToString(),
				ElementName = zoneDef.Name,
				ObjectKind = ObjectKind.@Zone,
				Severity = MessageSeverityType.Info,
				Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F08_ZoneExtendsTheClientArea", "F05", zoneDef.Name) }
			});
		}

		/// <summary>
		/// Description of F06 issue:
		/// spirometer is a resizable template with the following behavior:
		/// -if I increase the size of the window in designer, all zones are moved to the right without changing their width.
		/// Zones with anchor TopLeft or BottomLeft have the anchorX = 0
		/// Zones with anchor TopRight or BottomRight have the anchorX = 1
		/// --	If I modify the template like this and I merge it, 
		///		it will produce F06 issue because some zones are outside of the clientArea. (these zone have AnchorType = 1 or 3)
		/// -if I increase the size of the window in designer, all zones up and down are moved without changing their width.
		/// Zones with anchor TopLeft or TopRight have the anchory = 0
		/// Zones with anchor BottomLeft or BottomRight have the anchory = 1
		/// --	If I modify the template like this and I merge it, 
		///		it will produce F06 issue because some zones are outside of the clientArea. (these zones have AnchorType = 2 or 3)
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="messageProvider"></param>
		/// <param name="result"></param>
		private void LayoutIssueF06(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// The merge between fixed template and anchor custom doesn't allow this issue to occur, 
			// so we skip the checking if the template is not resizable.
			if (!configuration.IsResizable())
				return;

			// In a resizable template, a right- or bottom-anchored zone stores its position as an
			// offset from the far edge, which is usually negative. Adding the client size gives
			// its distance from the near edge. For example, Left -900 with Width 800 gives -100,
			// which is flagged. Left -300 gives 500, which passes.
			var clientArea = configuration.Body.Sample.FaceSamples.FaceSample.ClientArea;
			// This uses a direct cast instead of the OfType filter that F04 and F05 use.
			var zoneDefs = configuration.GetAllZoneDefs().Where(item => ((SourceZoneDef)item).AnchorType == AnchorType.TopRight || ((SourceZoneDef)item).AnchorType == AnchorType.BottomRight);

			foreach (ZoneDef currentZoneDef in zoneDefs)
			{
				var zone = configuration.GetZoneByDefGuid(currentZoneDef.Guid);
				if (zone != null)
				{
					var boundingBox = zone.BoundingBox;

					if (boundingBox.Left + clientArea.Width < 0)
					{
						F06Message(messageProvider, result, currentZoneDef, zone);
					}
				}
			}

			// Bottom-anchored zones are checked vertically in the same way, with Top measured from
			// the bottom edge.
			zoneDefs = configuration.GetAllZoneDefs().Where(item => ((SourceZoneDef)item).AnchorType == AnchorType.BottomLeft || ((SourceZoneDef)item).AnchorType == AnchorType.BottomRight);

			foreach (ZoneDef currentZoneDef in zoneDefs)
			{
				var zone = configuration.GetZoneByDefGuid(currentZoneDef.Guid);
				if (zone != null)
				{
					var boundingBox = zone.BoundingBox;

					if (boundingBox.Top + clientArea.Height < 0)
					{
						F06Message(messageProvider, result, currentZoneDef, zone);
					}
				}
			}
		}

		private void F06Message(IStringsProvider messageProvider, ValidationStepResult result, ZoneDef zoneDef, Zone zone)
		{
			result.AddValidationMessage(new ExecutionMessageType
			{
				ObjectIdentifier = zone.Guid.ToString(),
				ElementName = zoneDef.Name,
				ObjectKind = ObjectKind.@Zone,
				Severity = MessageSeverityType.Info,
				Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F08_ZoneExtendsTheClientArea", "F06", zoneDef.Name) }
			});
		}

		/// <summary>
		/// Description of F07 issue:
		/// spirometer is a resizable template with the following behavior:
		/// -if I increase the size of the window in designer, all zones are moved to the right without changing their width.
		/// Zones with anchor TopLeft or BottomLeft have the anchorX = 0
		/// Zones with anchor TopRight or BottomRight have the anchorX = 1
		/// --	If I modify the template like this and I merge it, 
		///		it will produce F06 issue because some zones are outside of the clientArea. (these zone have AnchorType = 1 or 3)
		/// -if I increase the size of the window in designer, all zones up and down are moved without changing their width.
		/// Zones with anchor TopLeft or TopRight have the anchory = 0
		/// Zones with anchor BottomLeft or BottomRight have the anchory = 1
		/// --	If I modify the template like this and I merge it, 
		///		it will produce F06 issue because some zones are outside of the clientArea. (these zones have AnchorType = 2 or 3)
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="messageProvider"></param>
		/// <param name="result"></param>
		private void LayoutIssueF07(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// The merge between resizable template and anchor custom doesn't allow to check this issue so we have 
			// instead F06, which is a similar check.
			// The merge between fixed template and anchor custom also doesn't allow this issue to occur so we have 
			// instead F07, which is a check for fixed templates.
			if (configuration.IsResizable())
				return;
			// This is the fixed-template version of F06. Unlike F06, it also adds the client
			// area's Left and Top offset.
			var clientArea = configuration.Body.Sample.FaceSamples.FaceSample.ClientArea;
			var zoneDefs = configuration.GetAllZoneDefs().OfType<SourceZoneDef>().Where(
				item => item.AnchorType == AnchorType.TopRight || item.AnchorType == AnchorType.BottomRight);

			foreach (SourceZoneDef currentZoneDef in zoneDefs)
			{
				var zone = configuration.GetZoneByDefGuid(currentZoneDef.Guid);
				if (zone != null)
				{
					var boundingBox = zone.BoundingBox;

					// For example, Left -900, client Left 8 and Width 800 give -92, which is flagged
					// as an Error.
					if (((boundingBox.Left + clientArea.Left) + clientArea.Width) < 0)
					{
						F07Message(messageProvider, result, currentZoneDef, zone);
					}
				}
			}

			zoneDefs = configuration.GetAllZoneDefs().OfType<SourceZoneDef>().Where(item => item.AnchorType == AnchorType.BottomLeft || item.AnchorType == AnchorType.BottomRight);

			foreach (SourceZoneDef currentZoneDef in zoneDefs)
			{
				var zone = configuration.GetZoneByDefGuid(currentZoneDef.Guid);
				if (zone != null)
				{
					var boundingBox = zone.BoundingBox;

					if (((boundingBox.Top + clientArea.Top) + clientArea.Height) < 0)
					{
						F07Message(messageProvider, result, currentZoneDef, zone);
					}
				}
			}
		}

		/// <summary>
		/// F07 is the only zone-outside check, besides F08 and F09, whose severity is Error.
		/// </summary>
		private void F07Message(IStringsProvider messageProvider, ValidationStepResult result, ZoneDef zoneDef, Zone zone)
		{
			result.AddValidationMessage(new ExecutionMessageType
			{
				ObjectIdentifier = zone.Guid.ToString(),
				ElementName = zoneDef.Name,
				ObjectKind = ObjectKind.@Zone,
				Severity = MessageSeverityType.@Error,
				Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F08_ZoneExtendsTheClientArea", "F07", zoneDef.Name) }
			});
		}

		/// <summary>
		/// Check if all zones with anchorX = 0 and anchorY = 0 are inside the clientArea
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="messageProvider"></param>
		/// <param name="result"></param>
		private void LayoutIssueF08(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// F08 runs for every template. It checks that left-anchored zones do not start before
			// the left edge.
			var zoneDefs = configuration.GetAllZoneDefs().Where(item =>
							((SourceZoneDef)item).AnchorType == AnchorType.TopLeft ||
							((SourceZoneDef)item).AnchorType == AnchorType.BottomLeft);
			var clientArea = configuration.Body.Sample.FaceSamples.FaceSample.ClientArea;

			foreach (ZoneDef currentZoneDef in zoneDefs)
			{
				var zone = configuration.GetZoneByDefGuid(currentZoneDef.Guid);
				if (zone != null)
				{
					var boundingBox = zone.BoundingBox;

					// Check if zone is out of ClientArea
					if (boundingBox.Left < 0)
					{
						F08Message(messageProvider, result, currentZoneDef);
					}
				}
			}

			// This second pass checks bottom-anchored zones. It uses the same measurement from the
			// bottom edge as F06 and ignores the client area's Top.
			zoneDefs = configuration.GetAllZoneDefs().Where(item =>
							((SourceZoneDef)item).AnchorType == AnchorType.BottomLeft ||
							((SourceZoneDef)item).AnchorType == AnchorType.BottomRight);

			foreach (ZoneDef currentZoneDef in zoneDefs)
			{
				var zone = configuration.GetZoneByDefGuid(currentZoneDef.Guid);
				if (zone != null)
				{
					var boundingBox = zone.BoundingBox;

					// Check if zone is out of ClientArea
					if (boundingBox.Top + clientArea.Height < 0)
					{
						F08Message(messageProvider, result, currentZoneDef);
					}
				}
			}
		}

		private void F08Message(IStringsProvider messageProvider, ValidationStepResult result, ZoneDef currentZoneDef)
		{
			result.AddValidationMessage(new ExecutionMessageType
			{
				ObjectIdentifier = currentZoneDef.Guid.ToString(),
				ElementName = currentZoneDef.Name,
				ObjectKind = ObjectKind.@Zone,
				Severity = MessageSeverityType.@Error,
				Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F08_ZoneExtendsTheClientArea", "F08", currentZoneDef.Name) }
			});
		}

		private void LayoutIssueF09(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			var clientArea = configuration.Body.Sample.FaceSamples.FaceSample.ClientArea;
			var zoneDefs = configuration.GetAllZoneDefs().Where(zoneDef => ((SourceZoneDef)zoneDef).AnchorType == AnchorType.Custom);
			// A custom-anchored zone outside the area is only a Warning when the window can be
			// resized, and an Error when it is fixed.
			var issueSeverity = configuration.IsResizable() ? MessageSeverityType.@Warning : MessageSeverityType.@Error;

			foreach (ZoneDef zoneDef in zoneDefs)
			{
				var zone = configuration.GetZoneByDefGuid(zoneDef.Guid);

				if (zone != null)
				{
					// Custom anchor exists only with source zone so we can hava this warning only for source zone
					var sourceZoneDef = (SourceZoneDef)zoneDef; //cast happened above
					// The zone's position is relative to its custom anchor, so the anchor's box is
					// needed to place it in window coordinates.
					var anchor = configuration.GetAnchorByDef(sourceZoneDef.AnchorDefGuid);
					// A custom anchor definition without its anchor (A06 reports it) leaves nothing to place the zone by.
					if (anchor != null)
					{
						// This uses the first face sample's client area for the offset, while the
						// bounds come from the FaceSample client area read above.
						var relativePosition = GetZoneRelativePosition(zone.BoundingBox, anchor.BoundingBox, configuration.GetFirstFaceSample().ClientArea);

						// The zone is flagged if any edge falls outside. The near sides are compared
						// with 0 and the far sides with the client area's right and bottom.
						if ((relativePosition.Left < 0) || (relativePosition.Top < 0) || ((relativePosition.Left + relativePosition.Width) > (clientArea.Left + clientArea.Width)) || ((relativePosition.Top + relativePosition.Height) > (clientArea.Top + clientArea.Height)))
						{
							F09Message(messageProvider, result, zoneDef, issueSeverity);
						}
					}
				}
			}
		}

		private void F09Message(IStringsProvider messageProvider, ValidationStepResult result, ZoneDef zoneDef, MessageSeverityType severity)
		{
			result.AddValidationMessage(new ExecutionMessageType
			{
				ObjectIdentifier = zoneDef.Guid.ToString(),
				ElementName = zoneDef.Name,
				ObjectKind = ObjectKind.@Zone,
				Severity = severity,
				Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F08_ZoneExtendsTheClientArea", "F09", zoneDef.Name) }
			});
		}

		/// <summary>
		/// Check if ClientArea size is correct
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="messageProvider"></param>
		/// <param name="result"></param>
		private void LayoutIssueF10(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			var clientArea = configuration.Body.Sample.FaceSamples.FaceSample.ClientArea;
			// The expected size is the sample image's, the one the configuration matcher compares windows with.
			var image = configuration.Body.Sample.FaceSamples.FaceSample.Image;
			// The client area must start at zero or greater and have a positive size. A zero width
			// or height is already an Error.
			if (clientArea.Left < 0 || clientArea.Top < 0 || clientArea.Height <= 0 || clientArea.Width <= 0)
			{
				result.AddValidationMessage(new ExecutionMessageType
				{
					ObjectIdentifier = Guid.Empty.ToString(),
					ElementName = "--",
					ObjectKind = ObjectKind.@Button,
					Severity = MessageSeverityType.@Error,
					Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F10_InCorrectClientAreaSize", "F10", configuration.GetFirstFaceLayout().Name,
						clientArea.Width + "x" + clientArea.Height, image.Width + "x" + image.Height) }
				});
			}
		}

		/// <summary>
		/// Check if all TextBoxes sizes have width or height equal to 0 or ints values are negative or float instead of int
		/// or Answerbox point position is not int values
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="messageProvider"></param>
		/// <param name="result"></param>
		private void LayoutIssueF11a(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// Any number of bad text boxes produces a single Information message, naming the first
			// bad box's label but with no identifier for it.
			var stringBox = configuration.Body.Sample.FaceSamples.FaceSample.Textshot.StringBoxes.FirstOrDefault(sBox =>
			{
				return !checkIfPositionsAreIntegers(sBox.BoundingBox) || sBox.BoundingBox.Height <= 0 || sBox.BoundingBox.Width <= 0;
			});
			if (stringBox != null)
			{
				result.AddValidationMessage(new ExecutionMessageType
				{
					ObjectIdentifier = Guid.Empty.ToString(),
					ElementName = "--",
					ObjectKind = ObjectKind.@Button,
					Severity = MessageSeverityType.Info,
					Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F11a_StringBoxIncorrectSizeOrPosition", "F11a", stringBox.Text) }
				});
			}
		}

		/// <summary>
		/// Check if all TextBoxes are not outside the Template
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="messageProvider"></param>
		/// <param name="result"></param>
		private void LayoutIssueF11b(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
		{
			// Only the top-left corner is checked here. A text box that runs past the right or
			// bottom edge is not reported.
			var stringBox = configuration.Body.Sample.FaceSamples.FaceSample.Textshot.StringBoxes.FirstOrDefault(sBox =>
			{
				return sBox.BoundingBox.Left < 0 || sBox.BoundingBox.Top < 0;
			});
			if (stringBox != null)
			{
				result.AddValidationMessage(new ExecutionMessageType
				{
					ObjectIdentifier = Guid.Empty.ToString(),
					ElementName = "--",
					ObjectKind = ObjectKind.@Button,
					Severity = MessageSeverityType.Info,
					Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_F11a_StringBoxIncorrectSizeOrPosition", "F11b", stringBox.Text) }
				});
			}
		}

		//___________________________________________________ private methods ___________________________________________________//
		
		private bool checkIfAllPointsArePositive(DWRectangle dWRectangle)
		{
			if (dWRectangle.Top >= 0 && dWRectangle.Left >= 0 && dWRectangle.Height >= 0 && dWRectangle.Width >= 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Converts an anchor-relative zone box to window coordinates by adding the anchor offset
		/// and the client area origin. For example, zone Left 10, anchor Left 50 and client Left 8
		/// give 68. The size is kept unchanged.
		/// </summary>
		private DWRectangle GetZoneRelativePosition(DWRectangle zbb, DWRectangle customAnchor, DWRectangle clientArea)
		{
			return new DWRectangle
			{
				Top = (zbb.Top + customAnchor.Top + clientArea.Top),
				Left = (zbb.Left + customAnchor.Left + clientArea.Left),
				Width = zbb.Width,
				Height = zbb.Height
			};
		}

		/// <summary>
		/// All four values must be whole numbers. Any one fraction fails the whole box.
		/// </summary>
		private bool checkIfPositionsAreIntegers(DWRectangle dwRectangle)
		{
			if (IsInteger(dwRectangle.Left) && IsInteger(dwRectangle.Top) && IsInteger(dwRectangle.Height) && IsInteger(dwRectangle.Width))
			{
				return true;
			}

			return false;
		}

		private static bool IsInteger(double value)
		{
			// The cast truncates toward zero, so a value is whole only when the cast leaves it
			// unchanged. For example, 12.0 passes, while 12.5 becomes 12 and -3.7 becomes -3, so
			// both fail.
			if ((int)value != value)
			{
				return false;
			}

			return true;
		}

		private bool checkIfWidthOrHeightArePositivValues(DWRectangle dwRectangle)
		{
			// Zero counts as a failure here, unlike the >= 0 test used elsewhere in this class.
			if (dwRectangle.Height <= 0 || dwRectangle.Width <= 0)
			{
				return false;
			}

			return true;
		}
	}
}
