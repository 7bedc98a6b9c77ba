using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Silverlight.GraphicalEditing4.Rules;
using Xunit;

namespace RalviVik.Tests.GraphicalEditing
{
    public class GraphicalEditingTests
    {
        // The graph's count of the node type, as GraphVM.CountElementsOfType would report it; GraphVM
        // itself holds WPF types that Mono cannot load.
        private class CountedMaxInstancesInGraph : ElementMaxInstancesInGraph
        {
            private readonly int count;

            public CountedMaxInstancesInGraph(ElementType elementType, int count)
                : base(OperationType.Add, elementType, null)
            {
                this.count = count;
            }

            public override int ElementCount
            {
                get { return count; }
            }
        }

        [Fact]
        public void MaxInstancesRuleRefusesANodeBeyondTheTypesLimitAndAllowsOneWithin()
        {
            // A model type as 004's editor definitions give it: one graph type allowing two zones.
            var zoneDef = new NodeTypeDefinition { Key = "Zone", Name = "Zone", MaxInstancesInGraph = 2 };
            var graphDef = new GraphTypeDefinition
            {
                Key = "Graph",
                NodeTypeDefs = new List<NodeTypeDefinition> { zoneDef },
                LinkTypeDefs = new List<LinkTypeDefinition>()
            };
            var modelType = new ModelType(new ModelTypeDefinition { Key = "Model", GraphTypeDefs = new List<GraphTypeDefinition> { graphDef } });
            NodeType zone = modelType.GetNodeType("Zone");

            var full = new RuleSet();
            full.AddRule(new CountedMaxInstancesInGraph(zone, 2));
            Assert.False(full.Validate());
            Assert.False(full.IsFulfilled);

            var withRoom = new RuleSet();
            withRoom.AddRule(new CountedMaxInstancesInGraph(zone, 1));
            Assert.True(withRoom.Validate());
        }

        // A model as an editor's subclass of Model gives it: one graph type of plain nodes and links.
        private class PlainModel : Model
        {
            protected override ModelTypeDefinition GetModelTypeDefinition()
            {
                var graphDef = new GraphTypeDefinition
                {
                    Key = "Graph",
                    NodeTypeDefs = new List<NodeTypeDefinition> { new NodeTypeDefinition { Key = "Node", Name = "Node" } },
                    LinkTypeDefs = new List<LinkTypeDefinition> { new LinkTypeDefinition { Key = "Link", Name = "Link" } }
                };
                return new ModelTypeDefinition { Key = "Model", GraphTypeDefs = new List<GraphTypeDefinition> { graphDef } };
            }
        }

        // Views and view models find their elements by Key, so two elements of a graph must not share one.
        [Fact]
        public void NodesAndLinksOfAGraphEachHaveTheirOwnKey()
        {
            var graph = new Graph(new PlainModel());
            var first = new Node(graph);
            var second = new Node(graph);
            var link = new Link(graph, first, second);
            var linkBack = new Link(graph, second, first);

            Assert.NotEqual(first.Key, second.Key);
            Assert.NotEqual(link.Key, linkBack.Key);
        }

        // 004's editors read their model types from its embedded definitions, as EditorModel.DeserializeModelTypeDefinition
        // does; the runtime types are resolved afterwards, so the serializer passes over them.
        [Fact]
        public void PrinterConfiguratorEditorDefinitionsReadIntoModelTypes()
        {
            var assembly = typeof(RalviVik.Printer.Configurator.Infrastructure.Modes.Mode).Assembly;
            var names = assembly.GetManifestResourceNames().Where(n => n.Contains(".GraphicalEditors.ModelTypeDefinitions.")).ToList();
            Assert.Equal(7, names.Count);
            var serializer = new XmlSerializer(typeof(ModelTypeDefinition));
            var types = names.ToDictionary(n => n.Split('.').Reverse().Skip(1).First(),
                n => new ModelType((ModelTypeDefinition)serializer.Deserialize(XmlReader.Create(assembly.GetManifestResourceStream(n)))));

            ModelType xmlGeneration = types["XmlGenerationEditorDef"];
            Assert.NotNull(xmlGeneration.GetNodeType("TableZone"));
            Assert.Contains(xmlGeneration.TypeDefinition.EditorToolsDef.ToolDefs.OfType<NodeToolDefinition>(), t => t.ElementTypeKey == "SmartAnchor");
            Assert.All(types.Values, t => Assert.NotEmpty(t.GraphTypes));
        }
    }
}
