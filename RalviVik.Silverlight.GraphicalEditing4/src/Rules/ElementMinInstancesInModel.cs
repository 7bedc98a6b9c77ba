
/*
 * Model-wide counterpart of the graph minimum check: it counts elements of the type across the
 * model through GraphVM.ModelVM and compares the result with MinInstancesInModel after allowing
 * for the pending operation.
 */
namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
    public class ElementMinInstancesInModel : ElementCardinalityRule
    {

        public ElementMinInstancesInModel(OperationType opType, ElementType elementType, GraphVM graphVM)
            : base(opType, elementType, graphVM)
        {

        }

        public override int ElementCount
        {
            get
            {
                // Passes the ElementType itself, not its TypeDefinition, unlike the graph-scoped
                // count.
                return GraphVM.ModelVM.CountElementsOfType(ElementType);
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
                minInstances = nodeTypeDefinition.MinInstancesInModel;
            }
            else
            {
                LinkTypeDefinition linkTypeDefinition = ((LinkType)ElementType).LinkTypeDefinition;
                minInstances = linkTypeDefinition.MinInstancesInModel;
            }

            //Adjust count accordingly
            switch (ValidateForOperation)
            {
                case OperationType.Add:
                    {
                        elementCount++;
                    }
                    break;

                case OperationType.Delete:
                    {
                        // With a minimum of 2 and 2 present, a Delete drops the count to 1, so 1 <
                        // 2 and validation fails.
                        elementCount--;
                    }
                    break;
            }

            // The comparison is strict, so a count equal to the minimum passes.
            if (elementCount < minInstances)
            {
                returnValue = false;
            }

            return returnValue;
        }
    }
}
