/*
 * Tests ProcessDefAccessor and ConfigExtensions on process definitions built by hand. It covers
 * adding, finding and removing a recognize configuration, and pruning its zone connections and
 * zone elements. It checks that an index-and-store configuration is found through a printer
 * configuration's business process. It also checks that a connection list is reordered by move
 * items and left unchanged when a reorder is refused.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;
using Xunit;

namespace RalviVik.Tests.PrinterConfigurator
{
    // ProcessDefAccessor and ConfigExtensions (003) on 039's job configuration.
    public class JobConfigTests
    {
        /// <summary>
        /// Builds a connection from its source alone; the tests compare connections by their
        /// sources.
        /// </summary>
        private static Connection Conn(ConnectionSource source)
        {
            var c = new Connection();
            c.Source = source;
            return c;
        }

        [Fact]
        public void PruneDropsZoneConnectionsAndElementsOfTheRecognitionTheAccessorFinds()
        {
            // Activities and Configs start empty and are filled by AddNewConfig.
            var process = new PrinterProcessDef { Activities = new ObservableCollection<ActivityDef>(), Configs = new ObservableCollection<ProcessConfig>() };
            var recognize = new RecognizeActConfig { Id = Guid.NewGuid() };
            recognize.Header = new RecognitionHeader { Target = new RecognitionTarget { Fields = new ObservableCollection<RecognitionField>() } };
            recognize.Body = new RecognitionBody { FaceLayouts = new ObservableCollection<FaceLayout>(), ZoneDefs = new ObservableCollection<ZoneDef>(), AnchorDefs = new ObservableCollection<AnchorDef>() };
            var accessor = new ProcessDefAccessor(process);
            // After registration under ProcessType.Recognize, the RecognizeActConfig property must
            // return this same instance.
            accessor.AddNewConfig(recognize, ProcessType.Recognize);
            Assert.Same(recognize, accessor.RecognizeActConfig);

            var field = new RecognitionField { ValueTargets = new ObservableCollection<ObservableCollection<Connection>>() };
            // A zone-sourced connection and a system-variable connection in one value target;
            // pruning must drop only the zone one.
            var target = new ObservableCollection<Connection> { Conn(new ItemZoneSource()), Conn(new DWSystemVariable()) };
            field.ValueTargets.Add(target);
            recognize.Header.Target.Fields.Add(field);
            var layout = new FaceLayout { Zones = new ObservableCollection<Zone>(), Anchors = new ObservableCollection<Anchor>() };
            layout.Zones.Add(new ItemZone());
            recognize.Body.FaceLayouts.Add(layout);
            recognize.Body.ZoneDefs.Add(new ItemZoneDef());

            Assert.True(recognize.CanPrune(process));
            recognize.Prune(process);

            Assert.IsType<DWSystemVariable>(target.Single().Source);
            Assert.Empty(layout.Zones);
            Assert.Empty(recognize.Body.ZoneDefs);
            // RemoveConfig reports success and also takes away the recognize activity definition.
            Assert.True(accessor.RemoveConfig(recognize));
            Assert.Null(accessor.RecognizeActivityDef);
        }

        [Fact]
        public void AnIndexAndStoreConfigIsFoundByItsActivityType()
        {
            var process = new PrinterProcessDef { Activities = new ObservableCollection<ActivityDef>(), Configs = new ObservableCollection<ProcessConfig>() };
            var indexAndStore = new IndexAndStoreActConfig { Id = Guid.NewGuid() };
            new ProcessDefAccessor(process).AddNewConfig(indexAndStore, ProcessType.IndexAndStore);

            var configuration = new PrinterConfiguration { BusinessProcess = process };
            // The lookup is expected to reach the configuration through the business process
            // passed in configuration.BusinessProcess.
            Assert.Same(indexAndStore, ProcessDefAccessor.GetProcessConfig(configuration, ProcessType.Printer, ProcessType.IndexAndStore));
        }

        [Fact]
        public void ReorderConnectionsRewiresByMoveItemsAndRefusesAGap()
        {
            ConnectionSource a = new ItemZoneSource(), b = new DWSystemVariable(), c = new ListZoneSource();
            var connections = new ObservableCollection<Connection> { Conn(a), Conn(b), Conn(c) };

            // Each move is from an index to an index: a goes 0 → 2, b 1 → 0 and c 2 → 1, giving b,
            // c, a.
            ConfigExtensions.ReorderConnections(connections, new List<MoveItem> { new MoveItem(0, 2), new MoveItem(1, 0), new MoveItem(2, 1) });
            Assert.Equal(new[] { b, c, a }, connections.Select(x => x.Source));

            // Moving index 0 to 1 alone leaves position 0 empty, so the call throws and the list
            // keeps its previous order.
            Assert.Throws<ArgumentException>(() => ConfigExtensions.ReorderConnections(connections, new List<MoveItem> { new MoveItem(0, 1) }));
            Assert.Equal(new[] { b, c, a }, connections.Select(x => x.Source));
        }
    }
}
