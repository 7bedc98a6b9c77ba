
/*
 * Rejects an operation when it would leave the graph holding more elements of the rule's type than
 * its type definition allows. OnValidate reads the current count from the graph, takes the node or
 * link limit, shifts the count by one for the operation being validated, and compares.
 */
namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
    public class ElementMaxInstancesInGraph : ElementCardinalityRule
    {
        public ElementMaxInstancesInGraph(OperationType opType, ElementType elementType, GraphVM graphVM)
            : base(opType, elementType, graphVM)
        {

        }

        public override int ElementCount
        {
            get
            {                
                // Counts within this rule's graph only, keyed by the type definition rather than
                // by the ElementType itself.
                return GraphVM.CountElementsOfType(ElementType.TypeDefinition);                
            }                        
        }                

        protected override bool OnValidate()
        {
            bool returnValue = true;
            int maxInstances;
            int elementCount = ElementCount;

            if (ElementType is NodeType)
            {
                NodeTypeDefinition nodeTypeDefinition = ((NodeType)ElementType).NodeTypeDefinition;
                maxInstances = nodeTypeDefinition.MaxInstancesInGraph;
            }
            else
            {
                LinkTypeDefinition linkTypeDefinition = ((LinkType)ElementType).LinkTypeDefinition;
                maxInstances = linkTypeDefinition.MaxInstancesInGraph;
            }

            //Adjust count accordingly
            switch (ValidateForOperation)
            {
                // The count is taken before the change, so an Add is judged on one more: with a
                // limit of 3 and 3 present, 4 > 3 fails.
                case OperationType.Add:
                    {
                        elementCount++;
                    }
                    break;

                case OperationType.Delete:
                    {
                        elementCount--;
                    }
                    break;
            }

            if (elementCount > maxInstances)
            {
                returnValue = false;
            }

            return returnValue;
        }
    }
}
