
/*
 * Applies the same limit check as the graph-level maximum, but counts across the whole model
 * reached through the graph's ModelVM and uses the definition's MaxInstancesInModel.
 */
namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
    public class ElementMaxInstancesInModel : ElementCardinalityRule
    {

        public ElementMaxInstancesInModel(OperationType opType, ElementType elementType, GraphVM graphVM)
            : base(opType, elementType, graphVM)
        {

        }

        public override int ElementCount
        {
            get
            {                
                // Passes the ElementType itself, not its TypeDefinition, to the model-wide count.
                return GraphVM.ModelVM.CountElementsOfType(ElementType);                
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
                maxInstances = nodeTypeDefinition.MaxInstancesInModel;
            }
            else
            {
                // Every ElementType that is not a NodeType takes this branch, so it must be a
                // LinkType or the cast throws InvalidCastException.
                LinkTypeDefinition linkTypeDefinition = ((LinkType)ElementType).LinkTypeDefinition;
                maxInstances = linkTypeDefinition.MaxInstancesInModel;
            }

            //Adjust count accordingly
            switch (ValidateForOperation)
            {
                // Operations other than Add and Delete leave the count unchanged, so they pass
                // whenever the current count is within the limit.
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
