/*
 * Checks the SmartConnect configuration validator on a minimal smart search that Sound builds,
 * through the Validate helper, which uses the plug-in's own message provider. The sound
 * configuration must pass all eight validation steps without errors or warnings. The theory breaks
 * exactly one thing per case and checks that the named step reports a message starting with that
 * fault's line code and containing the name of the broken item. The last tests add a zone
 * definition without its zone, or a custom-anchored zone without its anchor, and expect the layout
 * step to say nothing at all.
 */
namespace RalviVik.Tests.SmartConnectLibs
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using RalviVik.Desktop.Plugins.SmartConnect;
    using RalviVik.Desktop.SmartConnect.Common;
    using RalviVik.Desktop.SmartConnect.Common.Validator;
    using RalviVik.WAFServices.DataContracts.Common;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using Xunit;

    /// <summary>
    /// Each test starts from a fresh Sound configuration, so no case sees another's changes.
    /// </summary>
    public class ConfigurationCheckTests
    {
        /// <summary>The configuration check, with the SmartConnect plug-in's own message texts.</summary>
        [Fact]
        public void ASoundConfigurationGivesNoErrorOrWarning()
        {
            var result = Validate(Sound());
            // Eight is the number of steps the facade runs; each step's messages are read by its
            // Name in the tests below.
            Assert.Equal(8, result.Steps.Length);
            Assert.Equal(ValidationResultSeverity.Ok, result.Result);
            Assert.DoesNotContain(result.Steps.SelectMany(s => s.Messages), m => m.Severity == MessageSeverityType.Error || m.Severity == MessageSeverityType.Warning);
        }

        /// <summary>
        /// Each row gives the step's name, the line code that the message text starts with, and a
        /// word it must contain: the first part of the unknown Guid, a field, zone or anchor name,
        /// the configuration's name "Invoices", or the client area's size after the change, 0x600.
        /// </summary>
        [Theory]
        [InlineData("ValidateReferentialIntegrity", "A03", "a3a3a3a3")]
        [InlineData("ValidateTypeInconsistencies", "B01", "Amount")]
        [InlineData("ValidateSuperfluousParts", "C07", "Total")]
        [InlineData("ValidateMissingParts", "D06", "Invoices")]
        [InlineData("ValidateContentIssues", "E01", "Date")]
        [InlineData("ValidateLayoutIssues", "F10", "0x600")]
        [InlineData("ValidateSmartIndexSpecificRules", "H03", "Invoices")]
        [InlineData("ValidateSmartSearchSpecificRules", "G02", "Invoices")]
        [InlineData("ValidateSmartSearchSpecificRules", "G01", "Invoices")]
        public void EachStepReportsItsFault_NamingIt(string step, string code, string named)
        {
            var configuration = Sound();
            // Exactly one part of the sound configuration is broken per code, so the expected
            // message can only come from that change.
            switch (code)
            {
                case "A03": // a zone whose definition does not exist
                    // No zone definition has this Guid, and the expected message names its first
                    // part, a3a3a3a3.
                    configuration.GetFirstFaceLayout().Zones.Add(new ItemZone { Guid = Guid.NewGuid(), DefGuid = new Guid("a3a3a3a3-0000-0000-0000-000000000000"), BoundingBox = new DWRectangle { Width = 5, Height = 5 } });
                    break;
                case "B01": // a text field fed with a date
                    // The connection's output is a DateTime, while the field it feeds is declared
                    // String.
                    var target = new ConnectionTarget { IncomingConnection = new ObservableCollection<Connection> { new Connection { Output = new ConnectionOutput { Item = DateTime.Now } } } };
                    var field = RecognitionField.Create();
                    field.DWFieldType = DWFieldType.String;
                    field.DBFieldName = "Amount";
                    field.ValueTargets.Add(target);
                    configuration.Header.Target.Fields.Add(field);
                    break;
                case "C07": // a zone definition nothing is connected to
                    configuration.Body.ZoneDefs.Add(new ItemZoneDef { Guid = Guid.NewGuid(), Name = "Total" });
                    break;
                case "D06": // a window title pattern of wildcards only
                    // A pattern made only of wildcards matches any window title.
                    configuration.Header.SourceWindow.WindowTitleMatchExpression = "*";
                    break;
                case "E01": // two anchors of one name
                    configuration.Body.AnchorDefs.Add(new AnchorDef { Guid = Guid.NewGuid(), Name = "Date", SearchString = "Date:" });
                    configuration.Body.AnchorDefs.Add(new AnchorDef { Guid = Guid.NewGuid(), Name = "Date", SearchString = "Datum:" });
                    break;
                case "F10": // an empty client area
                    // Sound sets the client area to 800 by 600; with the width at 0 the message
                    // names it as 0x600.
                    configuration.Body.Sample.FaceSamples.FaceSample.ClientArea.Width = 0;
                    break;
                case "H03": // a smart index without its process configuration
                    // The process configuration is still the SmartSearchConfig from Sound, which
                    // does not serve the new smart index type.
                    configuration.Header.SmartConnectType = SmartConnectType.SmartIndexEnhancement;
                    break;
                case "G02": // a smart search without its process configuration
                    configuration.Body.ProcessConfig = null;
                    break;
                case "G01": // a smart search with no hotkey at all, and no button
                    configuration.Header.Hotkey = null;
                    break;
            }

            // Single throws unless exactly one step has this name; each message must hold a single
            // text line for the check below.
            var messages = Validate(configuration).Steps.Single(s => s.Name == step).Messages;
            Assert.Contains(messages, m => m.Text.Single().StartsWith("Line " + code) && m.Text.Single().Contains(named));
        }

        /// <summary>A zone definition with no zone on the layout is skipped by each layout check, fixed or resizable.</summary>
        [Theory]
        [InlineData(false, AnchorType.TopLeft)]
        [InlineData(false, AnchorType.TopRight)]
        [InlineData(false, AnchorType.BottomRight)]
        [InlineData(false, AnchorType.BottomLeft)]
        [InlineData(true, AnchorType.TopRight)]
        [InlineData(true, AnchorType.BottomLeft)]
        public void LayoutCheckSkipsAZoneDefinitionWithoutItsZone(bool resizable, AnchorType anchor)
        {
            var configuration = Sound();
            // Resizable and fixed layouts go through different layout checks, and each row runs
            // one of them with one anchor corner.
            configuration.GetFirstFaceLayout().ApplyWhenDifferentSize = resizable;
            // The new zone definition has no zone on the layout; the layout step must give no
            // message for it whatever its anchor type.
            configuration.Body.ZoneDefs.Add(new ItemZoneDef { Guid = Guid.NewGuid(), Name = "Total", AnchorType = anchor });

            Assert.Empty(Validate(configuration).Steps.Single(s => s.Name == "ValidateLayoutIssues").Messages);
        }

        /// <summary>A custom-anchored zone whose anchor definition has no anchor on the layout is skipped by the layout check.</summary>
        [Fact]
        public void LayoutCheckSkipsACustomAnchoredZoneWithoutItsAnchor()
        {
            var configuration = Sound();
            var anchorDef = new AnchorDef { Guid = Guid.NewGuid(), Name = "Date", SearchString = "Date:" };
            // The zone is anchored to an anchor definition that has no anchor placed on the
            // layout, while the zone itself is placed.
            var zoneDef = new ItemZoneDef { Guid = Guid.NewGuid(), Name = "Total", AnchorType = AnchorType.Custom, AnchorDefGuid = anchorDef.Guid };
            configuration.Body.AnchorDefs.Add(anchorDef);
            configuration.Body.ZoneDefs.Add(zoneDef);
            configuration.GetFirstFaceLayout().Zones.Add(new ItemZone { Guid = Guid.NewGuid(), DefGuid = zoneDef.Guid, BoundingBox = new DWRectangle { Width = 5, Height = 5 } });

            Assert.Empty(Validate(configuration).Steps.Single(s => s.Name == "ValidateLayoutIssues").Messages);
        }

        /// <summary>
        /// Uses the plug-in's message provider so the texts are the ones the plug-in shows, which
        /// the tests match by line code and name.
        /// </summary>
        private static ValidationResult Validate(SmartConnectConfiguration configuration)
        {
            return new DefaultValidatorFacade().Validate(configuration, ApplicationHolder.ValidationMessagesProvider);
        }

        /// <summary>A smart search that only its face sample, window title, hotkey, process configuration and target describe.</summary>
        private static SmartConnectConfiguration Sound()
        {
            // The header name "Invoices" is the name several theory rows expect in their message.
            var configuration = new SmartConnectConfiguration();
            configuration.Header.Name = "Invoices";
            configuration.Header.DefaultExtractionEngine = ExtractionEngine.DwtrainDotNet;
            configuration.Header.SourceWindow.WindowTitleMatchExpression = "Invoice*";
            configuration.Header.Target.DialogGuid = Guid.NewGuid();
            // F2 gives the smart search a hotkey, which the G01 case takes away again.
            configuration.Header.Hotkey.Key = System.Windows.Input.Key.F2;
            configuration.Body.ProcessConfig = new SmartSearchConfig();
            var sample = configuration.Body.Sample.FaceSamples.FaceSample;
            sample.Guid = Guid.NewGuid();
            sample.RecognizedTitle = "Invoice 42";
            sample.ClientArea = new DWRectangle { Width = 800, Height = 600 };
            // Links the first face layout to the sample through its Guid, so the layout and sample
            // checks find each other.
            configuration.GetFirstFaceLayout().FaceSampleGuid = sample.Guid;
            return configuration;
        }
    }
}
