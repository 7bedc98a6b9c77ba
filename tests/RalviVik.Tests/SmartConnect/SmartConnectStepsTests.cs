/*
 * Runs steps of the SmartConnect service one by one, without the hosted service:
 * PostGrabberProcessor turning grabbed zone texts into typed field values, the textshot joining
 * string boxes into a zone's text, and the service's JS smart-index entry point. The Field helper
 * builds the recognition-field shape the two processor tests share, and each of those tests ties a
 * field to a grabbed result only through the zone definition's Guid. The last test swaps
 * ApplicationHolder's static dispatcher factory for a recording one and puts it back in its
 * finally block.
 */
namespace RalviVik.Tests.SmartConnect
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Runtime.Serialization;
    using RalviVik.Desktop;
    using RalviVik.Desktop.Plugins.SmartConnect;
    using RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor;
    using RalviVik.Desktop.Plugins.SmartConnect.Contract;
    using RalviVik.Desktop.Plugins.SmartConnect.Grabber;
    using RalviVik.Desktop.SmartConnect.Common.Validator;
    using RalviVik.WAFServices.DataContracts.Common;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using Xunit;

    /// <summary>The service's steps behind the ones Mono can't run (WPF, user32), taken directly.</summary>
    public class SmartConnectStepsTests
    {
        /// <summary>
        /// Builds a field with exactly one value target fed by exactly one connection from the
        /// given source; a test that needs a second source adds it to that same target's
        /// IncomingConnection.
        /// </summary>
        private static RecognitionField Field(string name, DWFieldType type, ZoneSource source)
        {
            var connection = new Connection { Source = source };
            var target = new ConnectionTarget { IncomingConnection = new ObservableCollection<Connection> { connection } };
            return new RecognitionField { DBFieldName = name, DWFieldType = type, ValueTargets = new ObservableCollection<ConnectionTarget> { target } };
        }

        /// <summary>PostGrabberProcessor turns the grabbed zone texts into typed field values by each zone's format.</summary>
        [Fact]
        public void PostGrabberProcessor_TurnsGrabbedTextsIntoFieldValues()
        {
            // Each zone definition gets its own Guid because the sources below point at their zone
            // through ZoneDefGuid alone, and the grabbed results are matched back the same way.
            var numberZone = new ItemZoneDef { Guid = Guid.NewGuid() };
            var dateZone = new ItemZoneDef { Guid = Guid.NewGuid() };
            var textZone = new ItemZoneDef { Guid = Guid.NewGuid() };
            var header = new SmartConnectHeader { Target = new RecognitionTarget { DialogType = DWDialogTypes.GeneralSearch } };
            // Under de-DE the '.' groups thousands and the ',' is the decimal separator, so the
            // grabbed " 1.234,50 " with its surrounding spaces must come out as 1234.50m.
            header.Target.Fields.Add(Field("AMOUNT", DWFieldType.DWDecimal, new ItemZoneSource { ZoneDefGuid = numberZone.Guid, NumberFormatDescription = new SimpleNumberFormatDescription { Culture = "de-DE" } }));
            // With dd.MM.yyyy the grabbed "31.01.2020" is day 31, month 01, year 2020, which the
            // assertion below checks in its XML form 2020-01-31.
            header.Target.Fields.Add(Field("DATE", DWFieldType.DWDate, new ItemZoneSource { ZoneDefGuid = dateZone.Guid, DateTimeFormat = new DateFormatString { DateFormat = "dd.MM.yyyy", Culture = "de-DE" } }));
            // The grabbed " 4711 " is expected back as "INV-4711", so the prefix is put in front
            // and the surrounding spaces are gone.
            header.Target.Fields.Add(Field("INVOICE", DWFieldType.Text, new ItemZoneSource { ZoneDefGuid = textZone.Guid, Prefix = "INV-" }));
            var grabbed = new[]
            {
                new ContentGrabberResult { ZoneDef = numberZone, Text = " 1.234,50 " },
                new ContentGrabberResult { ZoneDef = dateZone, Text = "31.01.2020" },
                new ContentGrabberResult { ZoneDef = textZone, Text = " 4711 " },
            };

            var processor = new PostGrabberProcessor(grabbed, header, null, IntPtr.Zero);
            processor.Run();

            // HasError stays false only if every one of the three texts could be converted to its
            // field's type.
            Assert.False(processor.HasError);
            Assert.Equal(1234.50m, processor.FieldValuesMap["AMOUNT"].Values[0].Decimal);
            Assert.Equal("2020-01-31", processor.FieldValuesMap["DATE"].Values[0].ToXmlString());
            Assert.Equal("INV-4711", processor.FieldValuesMap["INVOICE"].Values[0].String);
        }

        /// <summary>A field fed by two zones joins what each zone gave: one that grabbed nothing adds nothing.</summary>
        [Fact]
        public void PostGrabberProcessor_JoinsOnlyTheTextsTheZonesGave()
        {
            var numberZone = new ItemZoneDef { Guid = Guid.NewGuid() };
            var suffixZone = new ItemZoneDef { Guid = Guid.NewGuid() };
            var field = Field("INVOICE", DWFieldType.Text, new ItemZoneSource { ZoneDefGuid = numberZone.Guid });
            // A second connection on the same target, from a zone for which no grabbed result is
            // passed to the processor.
            field.ValueTargets[0].IncomingConnection.Add(new Connection { Source = new ItemZoneSource { ZoneDefGuid = suffixZone.Guid } });
            var header = new SmartConnectHeader { Target = new RecognitionTarget { DialogType = DWDialogTypes.GeneralSearch } };
            header.Target.Fields.Add(field);

            // Only the first zone has a grabbed text; the expected "4711" shows that the missing
            // zone adds neither text nor a separator.
            var processor = new PostGrabberProcessor(new[] { new ContentGrabberResult { ZoneDef = numberZone, Text = "4711" } }, header, null, IntPtr.Zero);
            processor.Run();

            Assert.Equal("4711", processor.FieldValuesMap["INVOICE"].Values[0].String);
        }

        /// <summary>A zone's text from the textshot: a box that starts where the one before it ends joins it; a box further off follows a space.</summary>
        [Fact]
        public void TextshotZone_JoinsAdjacentStringBoxesWithoutASpace()
        {
            var shot = new Textshot();
            // "INV" spans Left 10 plus Width 15, so it ends at 25; its three character widths of 5
            // add up to that width.
            shot.StringBoxes.Add(new StringBox { Text = "INV", CharacterWidths = "5 5 5", BoundingBox = new DWRectangle { Left = 10, Width = 15, Height = 10 } });
            // "42" starts at 25, exactly where "INV" ends, so the two are joined with no space; it
            // ends at 35.
            shot.StringBoxes.Add(new StringBox { Text = "42", CharacterWidths = "5 5", BoundingBox = new DWRectangle { Left = 25, Width = 10, Height = 10 } });
            // "EUR" starts at 60, 25 units after "42" ends, so a space goes before it.
            shot.StringBoxes.Add(new StringBox { Text = "EUR", CharacterWidths = "5 5 5", BoundingBox = new DWRectangle { Left = 60, Width = 15, Height = 10 } });

            // The zone rectangle runs from 0 to 100 wide, which covers all three boxes.
            Assert.Equal("INV42 EUR", shot.GetContentOfTextshotZone(new DWRectangle { Width = 100, Height = 10 }));
        }

        /// <summary>
        /// Records the culture in effect when Invoke is called and then throws, so the retriever
        /// stops before any UI work; the exception's message is what ends up in the result's
        /// Messages.
        /// </summary>
        private class RecordingDispatcher : IDispatcher
        {
            public string Culture;
            public object Invoke(Delegate method, params object[] args) { Culture = ApplicationHolder.CultureForLocalizedMessages.Name; throw new NotSupportedException("no UI thread"); }
            public object BeginInvoke(Delegate method, params object[] args) { throw new NotSupportedException(); }
        }

        /// <summary>The JS smart-index input: a dialog Guid and culture reach the retriever under that culture; a
        /// malformed Guid comes back as the result's message (Mono's WCF can't read the wrapped JSON request).</summary>
        [Fact]
        public void SmartIndexJS_ParsesTheDialogGuidAndCulture()
        {
            // The service's constructor joins the running caches; the operation itself needs none of them.
            var service = (ISmartConnectService)FormatterServices.GetUninitializedObject(typeof(ApplicationHolder).Assembly.GetType("RalviVik.Desktop.Plugins.SmartConnect.SmartConnectService"));
            var dispatcher = new RecordingDispatcher();
            // Both statics are shared with other code in the process: the dispatcher factory is
            // restored in finally, and the culture is kept to check that the call leaves it
            // unchanged.
            Func<IDispatcher> old = ApplicationHolder.RetrieveDispatcher;
            CultureInfo oldCulture = ApplicationHolder.CultureForLocalizedMessages;
            ApplicationHolder.RetrieveDispatcher = () => dispatcher;
            try
            {
                // A well-formed Guid gets as far as the dispatcher, which sees the requested de-DE
                // culture in place while it runs.
                var reached = service.ExecuteSmartIndexJS(Guid.NewGuid().ToString(), "de-DE");
                Assert.Equal("de-DE", dispatcher.Culture);
                Assert.Equal(new[] { "no UI thread" }, reached.Messages);

                dispatcher.Culture = null;
                // A malformed Guid is refused before the dispatcher is reached, so Culture stays
                // null, there are no field results and only one message comes back.
                var refused = service.ExecuteSmartIndexJS("no-guid", "de-DE");
                Assert.Null(dispatcher.Culture);
                Assert.Null(refused.FieldResults);
                Assert.Single(refused.Messages);
                // After both calls the culture is the one from before, so the requested culture is
                // applied only while the request runs.
                Assert.Equal(oldCulture, ApplicationHolder.CultureForLocalizedMessages);
            }
            finally
            {
                ApplicationHolder.RetrieveDispatcher = old;
            }
        }

    }
}
