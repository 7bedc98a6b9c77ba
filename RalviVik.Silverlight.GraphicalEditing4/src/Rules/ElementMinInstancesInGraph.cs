
/*
 * Rejects an operation when it would leave the graph with fewer elements of the rule's type than
 * its definition requires. The graph-scoped count is shifted by the pending Add or Delete before
 * it is compared with the node or link definition's MinInstancesInGraph.
 */
namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
    public class ElementMinInstancesInGraph : ElementCardinalityRule
    {

        public ElementMinInstancesInGraph(OperationType opType, ElementType elementType, GraphVM graphVM)
            : base(opType, elementType, graphVM)
        {

        }

        public override int ElementCount
        {
            get
            {
                return GraphVM.CountElementsOfType(ElementType.TypeDefinition);
            }
        }

        protected override bool OnValidate()
        {
            bool returnValue = true;
            int minInstances;
            int elementCount = ElementCount;

            if (ElementType is NodeType)
            {
                NodeTypeDefinition nodeTypeDefinition = ((NodeType)ElementType).NodeTypeDefinition;
                minInstances = nodeTypeDefinition.MinInstancesInGraph;
            }
            else
            {
                LinkTypeDefinition linkTypeDefinition = ((LinkType)ElementType).LinkTypeDefinition;
                minInstances = linkTypeDefinition.MinInstancesInGraph;
            }

            //Adjust count accordingly
            switch (ValidateForOperation)
            {
                // An Add can only raise the count, so it fails only when the count was already at
                // least two below the minimum.
                case OperationType.Add:
                    {
                        elementCount++;
                    }
                    break;

                case OperationType.Delete:
                    {
                        // The count is not taken below zero: with no elements present and a
                        // minimum of 0, a Delete still passes.
                        if (elementCount > 0)
                        {
                            elementCount--;
                        }
                    }
                    break;
            }

            if (elementCount < minInstances)
            {
                returnValue = false;
            }

            return returnValue;
        }
    }
}
