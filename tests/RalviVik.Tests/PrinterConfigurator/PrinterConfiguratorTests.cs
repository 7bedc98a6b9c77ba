using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Infrastructure.Modes;
using RalviVik.Recognition;
using RalviVik.Tests.WafSettings;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SettingsService;
using Xunit;

namespace RalviVik.Tests.PrinterConfigurator
{
    // The Printer Configurator's (004) code that needs no WPF type at run time.
    public class PrinterConfiguratorTests : IClassFixture<SettingsServerFixture>
    {
        private readonly SettingsServerFixture fixture;

        public PrinterConfiguratorTests(SettingsServerFixture fixture)
        {
            this.fixture = fixture;
            SynchronizationContext.SetSynchronizationContext(null);
        }

        // GetNewConfigM, GetConfigM and ImportConfigM adapt every configuration they hand on to the current mode.
        private static bool AdaptToMode(Mode mode, PrinterConfiguration config)
        {
            var adapt = typeof(Mode).GetMethod("AdaptConfigurationToMode", BindingFlags.Instance | BindingFlags.NonPublic);
            return (bool)adapt.Invoke(mode, new object[] { config });
        }

        private static T Await<T>(Action<EventHandler<T>> subscribe, Action call) where T : System.ComponentModel.AsyncCompletedEventArgs
        {
            T result = null;
            var done = new ManualResetEvent(false);
            subscribe((sender, e) => { result = e; done.Set(); });
            call();
            Assert.True(done.WaitOne(30000), "no completion");
            Assert.Null(result.Error);
            return result;
        }

        // The app's start sets up the factories; a new configuration (ConfigSettingsService.GetNewPrinterConfiguration)
        // is adapted to the printer mode, gets a separate process from 003's helpers, is saved through the WAF settings client
        // that ConfigSettingsService wraps (its WPF-bound constructor does not run under Mono) and loads back fitting its mode.
        [Fact]
        public void ANewConfigurationFromTheFactoriesIsAdaptedSavedAndLoadedBackThroughTheSettingsService()
        {
            new FactoryInitializer();
            var mode = new Mode("Printer");
            var config = PrinterConfigurationFactory.Create();
            config.Header.SourceType = DocumentSourceType.Printer;
            Assert.True(AdaptToMode(mode, config));

            var business = new ProcessDefAccessor(config.BusinessProcess);
            Assert.Empty(business.RecognizeActConfig.Header.Target.Fields);
            Assert.NotNull(business.RecognizeMetadataActConfig.Body.FaceLayouts);
            var select = new ProcessDefAccessor(config.RecognizeProcess).SelectProcessActConfig;
            Assert.Equal(config.SeparateProcess.Id, select.SelectedProcess.Id);
            var separate = new ProcessDefAccessor(config.SeparateProcess);
            Assert.Equal(config.BusinessProcess.Id, separate.SeparateActConfig.ProcessDefForFirstDocument.Id);
            Assert.False(config.SeparateProcess.IsConfigured());

            // 003 rebuilds the separate process with one face layout for each of the business recognition's; enabling it
            // keeps it off while it has no separation rule, and the select step goes straight to the business process.
            config.Header.Name = "Invoices";
            business.RecognizeActConfig.Body.FaceLayouts.Add(FaceLayoutFactory.Create());
            config.SetupSeparateProcess();
            separate = new ProcessDefAccessor(config.SeparateProcess);
            Assert.Single(separate.RecognizeActConfig.Body.FaceLayouts);
            Assert.True(AdaptToMode(mode, config));
            Assert.Equal("Invoices", separate.SeparateActConfig.ProcessDefForFirstDocument.PCName);
            config.EnableSeparateProcess();
            Assert.False(config.SeparateProcess.Enabled);
            Assert.Equal(config.BusinessProcess.Id, select.SelectedProcess.Id);

            // A field of the chosen store dialog, as GeneralVM puts it into the recognition target, and its file cabinet's name,
            // which DialogChanger gives the store target and the header; without them every load rebuilds the target from the
            // index step or names the store target, and counts as a change.
            business.RecognizeActConfig.Header.Target.Fields.Add(RecognitionFieldFactory.Create());
            config.Header.StoreTargetName = business.StoreActConfig.Target.Item.FileCabinetName = "Archive";
            var client = fixture.NewClient();
            var session = Await<LoginCompletedEventArgs>(h => client.LoginCompleted += h, () => client.LoginAsync("admin", "secret", "Org")).Result;
            Await<System.ComponentModel.AsyncCompletedEventArgs>(h => client.SavePrinterConfigurationCompleted += h, () => client.SavePrinterConfigurationAsync(session, config, SaveFlags.New));
            var loaded = Await<GetPrinterConfigurationsCompletedEventArgs>(h => client.GetPrinterConfigurationsCompleted += h,
                () => client.GetPrinterConfigurationsAsync(session, new PrinterConfigurationQuery { Guid = config.Header.Guid })).Result.Single();
            Assert.Equal("Invoices", loaded.Header.Name);
            Assert.False(AdaptToMode(new Mode("Printer"), loaded));
            Assert.Single(new ProcessDefAccessor(loaded.SeparateProcess).RecognizeActConfig.Body.FaceLayouts);
        }

        // A new configuration, made and adapted to its mode as GetNewConfigM has it made, holds the store target whose
        // file cabinet and dialog GeneralVM reads when the General page opens.
        [Fact]
        public void ANewConfigurationHasTheStoreTargetTheGeneralPageReads()
        {
            new FactoryInitializer();
            var config = PrinterConfigurationFactory.Create();
            config.Header.SourceType = DocumentSourceType.Printer;
            AdaptToMode(new Mode("Printer"), config);

            var target = new ProcessDefAccessor(config.BusinessProcess).StoreActConfig.Target.Item;
            Assert.IsType<FileCabinetTarget>(target);
            Assert.Equal(Guid.Empty, target.FileCabinetGuid);
            Assert.Equal(Guid.Empty, target.DialogGuid);
        }

        // Every load and save adapts the configuration to its mode again; the recognize process's recognition target keeps
        // its fields, and only the store target's file cabinet and dialog are copied into it.
        [Fact]
        public void AdaptingAgainKeepsTheFieldsOfTheRecognizeProcessTarget()
        {
            new FactoryInitializer();
            var mode = new Mode("Printer");
            var config = PrinterConfigurationFactory.Create();
            config.Header.SourceType = DocumentSourceType.Printer;
            AdaptToMode(mode, config);
            var recognize = new ProcessDefAccessor(config.RecognizeProcess).RecognizeActConfig;
            var field = RecognitionFieldFactory.Create();
            recognize.Header.Target.Fields.Add(field);

            AdaptToMode(mode, config);

            Assert.Same(field, recognize.Header.Target.Fields.Single());
        }

        // A new configuration for a web basket document (AddSampleDocFromBasketModel) asks the platform for the document
        // and its first section; when the platform refuses them, both answers carry an error instead of failing on the
        // request's thread, so the caller can show it and close its processing message.
        [Fact]
        public void BasketDocumentAndSectionTheServerRefusesComeBackWithAnError()
        {
            var url = ProgramRunner.FreeUrl("");
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        context.Response.StatusCode = 404;
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was closed.
                }
            }) { IsBackground = true }.Start();
            try
            {
                var service = new PlatformService(new Microsoft.Http.HttpClient(url), null);
                var answered = new CountdownEvent(2);
                GetDocSectionResult section = null;
                GetBasketDocResult document = null;
                service.GetWebBasketFirstSection("b1", "7", r => { section = r; answered.Signal(); });
                service.GetWebBasketDocument("b1", "7", r => { document = r; answered.Signal(); });

                Assert.True(answered.Wait(30000), "no answer");
                Assert.NotNull(section.Error);
                Assert.NotNull(document.Error);
            }
            finally
            {
                listener.Close();
            }
        }

        private static Connection Conn(ConnectionSource source)
        {
            var c = new Connection();
            c.Source = source;
            return c;
        }

        // An SP2-era configuration: a fixed index value per field and a zone connection with a prefix.
        private static PrinterConfiguration OldConfiguration(out RecognitionField field, out IndexActConfig index, out Connection zoneConnection)
        {
            var config = new PrinterConfiguration();
            config.Header = new PrinterConfigurationHeader { ConfiguredActivities = new ObservableCollection<ConfiguredActivity> { new ConfiguredActivity { Type = ProcessType.Recognize, Configured = true } } };
            config.BusinessProcess = new PrinterProcessDef { Activities = new ObservableCollection<ActivityDef>(), Configs = new ObservableCollection<ProcessConfig>() };
            var recognize = new RecognizeActConfig { Id = Guid.NewGuid() };
            recognize.Header = new RecognitionHeader { Target = new RecognitionTarget { Fields = new ObservableCollection<RecognitionField>() } };
            recognize.Body = new RecognitionBody { FaceLayouts = new ObservableCollection<FaceLayout>(), ZoneDefs = new ObservableCollection<ZoneDef>(), AnchorDefs = new ObservableCollection<AnchorDef>() };
            field = new RecognitionField { Guid = Guid.NewGuid(), DBFieldName = "COMPANY", DWFieldType = DWFieldType.Text, ValueTargets = new ObservableCollection<ObservableCollection<Connection>>() };
            zoneConnection = Conn(new ItemZoneSource { Prefix = "Inv-" });
            field.ValueTargets.Add(new ObservableCollection<Connection> { zoneConnection });
            recognize.Header.Target.Fields.Add(field);
            index = new IndexActConfig { Id = Guid.NewGuid(), Assignments = new ObservableCollection<IndexAssignment>() };
            index.Assignments.Add(new IndexAssignment { TargetFieldName = "COMPANY", FieldType = DWFieldType.Text, ValueBin = new TextConstant { Value = "ACME" } });
            index.Assignments.Add(new IndexAssignment { TargetFieldName = "GONE", FieldType = DWFieldType.Text, ValueBin = new TextConstant { Value = "x" } });
            var accessor = new ProcessDefAccessor(config.BusinessProcess);
            accessor.AddNewConfig(recognize, ProcessType.Recognize);
            accessor.AddNewConfig(index, ProcessType.Index);
            return config;
        }

        [Fact]
        public void TransformerMovesOldFixedValuesAndPrefixesIntoConnectionsOnceAndKeepsTheRest()
        {
            RecognitionField field; IndexActConfig index; Connection zoneConnection;
            var config = OldConfiguration(out field, out index, out zoneConnection);

            Assert.True(Transformer.TransformConfigurationToCurrentVersion(config, null));

            var assignment = index.Assignments.Single();
            var variable = Assert.IsType<TextVariable>(assignment.ValueBin);
            Assert.Equal(field.Guid.ToString(), variable.Key);
            Assert.Equal("COMPANY", variable.Name);
            var sources = field.ValueTargets[0].Select(c => c.Source).ToList();
            Assert.Equal(3, sources.Count);
            Assert.Equal("Inv-", Assert.IsType<StringValue>(sources[0]).Value);
            Assert.Same(zoneConnection.Source, sources[1]);
            Assert.Equal(string.Empty, zoneConnection.Source.Prefix);
            Assert.Equal("ACME", Assert.IsType<StringValue>(sources[2]).Value);
            Assert.NotNull(config.Header.ConfiguratorVersion);

            // A configuration already at the current version stays as it is.
            Assert.False(Transformer.TransformConfigurationToCurrentVersion(config, null));
            Assert.Equal(3, field.ValueTargets[0].Count);
            Assert.Single(index.Assignments);
        }

        [Fact]
        public void EnableActivitySwitchesTheBusinessActivityAndItsHeaderStatus()
        {
            RecognitionField field; IndexActConfig index; Connection zoneConnection;
            var config = OldConfiguration(out field, out index, out zoneConnection);
            var recognizeActivity = new ProcessDefAccessor(config.BusinessProcess).RecognizeActivityDef;
            recognizeActivity.Enabled = true;

            Transformer.EnableActivity(config, ProcessType.PrinterProcess, ProcessType.Recognize, false);

            Assert.False(recognizeActivity.Enabled);
            Assert.False(config.GetActivityStatus(ProcessType.Recognize));
            // The recognize step of the separate process is not one of the header's activities.
            Assert.False(Transformer.IsActivityReflectedInHeaderActivities(ProcessType.SeparatePrinterProcess, ProcessType.Recognize));
        }

        // Each page a mode names is a compiled page where MainPage navigates ("/X" -> Pages/XPage.xaml);
        // only the start page is open before a configuration is.
        [Theory]
        [InlineData("Printer")]
        [InlineData("Import")]
        public void ModePagesAreCompiledPagesAndOnlyTheStartPageIsOpenWithoutAConfiguration(string modeName)
        {
            var assembly = typeof(RalviVik.Printer.Configurator.Infrastructure.Modes.Mode).Assembly;
            var keys = new System.Collections.Generic.List<string>();
            using (var reader = new System.Resources.ResourceReader(assembly.GetManifestResourceStream("RalviVik.Printer.Configurator.g.resources")))
                foreach (System.Collections.DictionaryEntry entry in reader) keys.Add((string)entry.Key);
            var pages = new RalviVik.Printer.Configurator.Infrastructure.Modes.Mode(modeName).Config.Pages;

            Assert.All(pages, p => Assert.Contains(("pages" + p.Uri + "Page.baml").ToLowerInvariant(), keys));
            Assert.Equal(new[] { "/Start" }, pages.Where(p => p.InitiallyEnabled).Select(p => p.Uri));
            Assert.Contains(pages, p => p.Uri == "/XmlGeneration");
        }

        // The desktop recognition hands zones over in millimetres (DesktopAdapter.CreateZone).
        [Fact]
        public void ZoneBoxesInPixelsConvertToMillimetresAndBack()
        {
            var box = new MeasuredRectangle { Unit = LengthUnit.Pixel, Left = 150, Top = 300, Width = 75, Height = 15 };
            var mm = RalviVik.Silverlight.GraphicalEditing4.LengthUnitExtensions.Convert(box, LengthUnit.Millimeter, 150);

            Assert.Equal(new[] { 25.4, 50.8, 12.7, 2.54 }, new[] { mm.Left, mm.Top, mm.Width, mm.Height }.Select(v => Math.Round(v, 3)));
            Assert.Equal(150, RalviVik.Silverlight.GraphicalEditing4.LengthUnitConvertor.ConvertToPix(LengthUnit.Millimeter, 25.4, 150), 6);
        }

        [Fact]
        public void SubstringProcessorExtractsTheSelectedTextAndListItems()
        {
            var processor = new SubstringProcessor();
            const string text = "Invoice No: 4711 Date: 01.02.2020";

            Assert.Equal("4711", processor.Get(text, new SubstringBetween { Prefix = "No:", Postfix = "Date" }));
            Assert.Equal("01.02.2020", processor.Get(text, new SubstringAfter { Prefix = "Date:", CharCount = -1 }));
            Assert.Equal("4711", processor.Get(text, new SubstringBefore { Postfix = " Date", CharCount = 4 }));
            Assert.Equal("No", processor.Get(text, new SubstringAt { CharIndex = 8, CharCount = 2 }));
            Assert.Equal(string.Empty, processor.Get(text, new SubstringBetween { Prefix = "Total:", Postfix = "Date" }));

            string[] items;
            Assert.Equal("b", processor.Get(" a ; b ;c", new SeparatedListItem { Infix = ";", ItemIndex = 1 }, out items));
            Assert.Equal(new[] { "a", "b", "c" }, items);
            Assert.Equal(new[] { "b", "c" }, processor.GetRange("a;b;c", new SeparatedListItemRange { Infix = ";", ItemIndex = 1, ItemCount = 5 }, out items));
            Assert.Empty(processor.GetRange("a;b;c", new SeparatedListItemRange { Infix = ";", ItemIndex = 3, ItemCount = 1 }, out items));
        }
    }
}
