/*
 * Round-trips the service data contracts through DataContractSerializer and XmlSerializer and
 * checks that every field the test set comes back. It also checks that a numeric cell nested in a
 * table row keeps its concrete type through the recognition contract from the SL-aliased assembly.
 * The last test checks how a configuration header matches a settings query. The two private
 * helpers each return a freshly deserialized copy, so assertions compare that copy against the
 * original object or against literals.
 */
extern alias SL;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Input;
using System.Xml.Serialization;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using Xunit;
using SLRecognition = SL::RalviVik.Recognition;

namespace RalviVik.Tests.DataContracts
{
    public class DataContractsTests
    {
        /// <summary>
        /// The serializer writes into memory and reads back. The result is always a new instance,
        /// never the object passed in.
        /// </summary>
        static T ThroughDataContract<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // After WriteObject the stream sits at its end, so it must be rewound to 0 or
                // ReadObject would find nothing to read.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        /// <summary>
        /// Serializes to a string and then parses that string, so the copy shares nothing with the
        /// original but its values.
        /// </summary>
        static T ThroughXml<T>(T value)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                using (var reader = new StringReader(writer.ToString()))
                    return (T)serializer.Deserialize(reader);
            }
        }

        [Fact]
        public void SmartConnectConfigurationKeepsItsContent()
        {
            // Header, Hotkey and Body.Sample…ClientArea are assigned through but never created
            // here, so this relies on the constructor building that whole nested graph. The type
            // passed in is expected back as Header.SmartConnectType.
            var config = new SmartConnectConfiguration(SmartConnectType.SmartIndexEnhancement);
            config.Header.Name = "Invoice lookup";
            config.Header.Hotkey.Key = Key.F5;
            config.Header.Hotkey.Modifiers = ModifierKeys.Control;
            config.Body.Sample.FaceSamples.FaceSample.Image.Data = new byte[] { 1, 2, 3 };
            config.Body.Sample.FaceSamples.FaceSample.ClientArea.Width = 640;

            // Both copies run through the same assertions, so a field that only one serializer
            // keeps still fails the test.
            foreach (var copy in new[] { ThroughDataContract(config), ThroughXml(config) })
            {
                // The test never sets the Guid, so whatever value the header already holds must
                // survive both round trips.
                Assert.Equal(config.Header.Guid, copy.Header.Guid);
                Assert.Equal("Invoice lookup", copy.Header.Name);
                Assert.Equal(SmartConnectType.SmartIndexEnhancement, copy.Header.SmartConnectType);
                Assert.Equal(Key.F5, copy.Header.Hotkey.Key);
                Assert.Equal(ModifierKeys.Control, copy.Header.Hotkey.Modifiers);
                Assert.Equal(new byte[] { 1, 2, 3 }, copy.Body.Sample.FaceSamples.FaceSample.Image.Data);
                Assert.Equal(640, copy.Body.Sample.FaceSamples.FaceSample.ClientArea.Width);
            }
        }

        [Fact]
        public void PrinterConfigurationKeepsItsContent()
        {
            // Assignments is given an empty collection before AddAssignment is called on it.
            var indexing = new IndexActConfig { Assignments = new ObservableCollection<IndexAssignment>() };
            var fieldGuid = Guid.NewGuid();
            indexing.AddAssignment(new RalviVik.Jobs.Config.RecognitionField { DBFieldName = "AMOUNT", DWFieldType = DWFieldType.Numeric, Guid = fieldGuid });
            var config = new PrinterConfiguration
            {
                Header = new PrinterConfigurationHeader
                {
                    Guid = Guid.NewGuid(), Name = "Invoices", SourceType = DocumentSourceType.Scanner,
                    Thumbnail = new DWImage { Format = ImageFormat.png, FormatSpecified = true, Width = 20, WidthSpecified = true, Data = new byte[] { 9, 8 } },
                },
                BusinessProcess = new PrinterProcessDef { Id = Guid.NewGuid(), Configs = new ObservableCollection<ProcessConfig> { indexing } },
            };

            foreach (var copy in new[] { ThroughDataContract(config), ThroughXml(config) })
            {
                Assert.Equal(config.Header.Guid, copy.Header.Guid);
                Assert.Equal("Invoices", copy.Header.Name);
                Assert.Equal(DocumentSourceType.Scanner, copy.Header.SourceType);
                Assert.Equal(ImageFormat.png, copy.Header.Thumbnail.Format);
                Assert.Equal(20u, copy.Header.Thumbnail.Width);
                Assert.Equal(new byte[] { 9, 8 }, copy.Header.Thumbnail.Data);
                Assert.Equal(config.BusinessProcess.Id, copy.BusinessProcess.Id);
                // Asserts exactly one config, that it is an IndexActConfig, and that it holds
                // exactly one assignment, the one AddAssignment added.
                var assignment = Assert.Single(Assert.IsType<IndexActConfig>(Assert.Single(copy.BusinessProcess.Configs)).Assignments);
                // The expected values show what the test requires AddAssignment to derive from the
                // field: DBFieldName becomes TargetFieldName, and a Numeric field type gives a
                // NumericVariable keyed by the field Guid's string with hint RecField.
                Assert.Equal("AMOUNT", assignment.TargetFieldName);
                var variable = Assert.IsType<NumericVariable>(assignment.ValueBin);
                Assert.Equal(fieldGuid.ToString(), variable.Key);
                Assert.Equal(ObjectTypeHint.RecField, variable.ObjectTypeHint);
            }
        }

        [Fact]
        public void ANumericColumnOfATableRowCrossesTheRecognitionContract()
        {
            // A NumericZoneResult sits in a ZoneResult array of a row, inside a TableZoneResult,
            // inside another ZoneResult array. DataContractSerializer must know both derived types
            // to bring them back.
            var column = new SLRecognition.NumericZoneResult { Id = "Amount", Value = 12.5m };
            var table = new SLRecognition.TableZoneResult { Rows = new[] { new SLRecognition.TableRowResult { Columns = new SLRecognition.ZoneResult[] { column } } } };

            var copy = ThroughDataContract(new SLRecognition.ZoneResults { Results = new SLRecognition.ZoneResult[] { table } });

            // Each Assert.Single and Assert.IsType unwraps one level, so a lost element or a cell
            // read back as its base type fails here.
            var cell = Assert.IsType<SLRecognition.NumericZoneResult>(Assert.Single(Assert.Single(Assert.IsType<SLRecognition.TableZoneResult>(Assert.Single(copy.Results)).Rows).Columns));
            Assert.Equal("Amount", cell.Id);
            Assert.Equal(12.5m, cell.Value);
        }

        [Fact]
        public void HeaderMatchesOnlyAFittingQuery()
        {
            var header = new PrinterConfigurationHeader { ID = 7, Guid = Guid.NewGuid(), Name = "Invoices" };

            // "INVOICES" is expected to match the name "Invoices", so the name comparison must
            // ignore case.
            Assert.True(header.IsSuitedToQuery(new SettingsQuery { Name = "INVOICES" }));
            // A query made only of Guid and ID lists that contain the header's values is expected
            // to match.
            Assert.True(header.IsSuitedToQuery(new SettingsQuery { Guids = new List<Guid> { header.Guid }, IDs = new List<int> { 7 } }));
            Assert.False(header.IsSuitedToQuery(new SettingsQuery { Name = "Orders" }));
            // The Guid matches but ID 8 is not the header's 7. The expected false means every
            // criterion a query sets must hold.
            Assert.False(header.IsSuitedToQuery(new SettingsQuery { Guid = header.Guid, ID = 8 }));
        }
    }
}
