using System.Collections.Generic;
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
    }
}
