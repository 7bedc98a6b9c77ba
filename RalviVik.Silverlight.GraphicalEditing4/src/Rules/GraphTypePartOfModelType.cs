
/*
 * Passes only when the model type's GraphTypes dictionary holds the graph type's definition Key;
 * the result does not depend on the operation type.
 */
namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
    public class GraphTypePartOfModelType : GraphTypeRule
    {
        public GraphTypePartOfModelType(OperationType opType, GraphType graphType, ModelType modelType)
            : base(opType, graphType, modelType)
        {

        }

        protected override bool OnValidate()
        {
            bool returnValue = false;
            if(ModelType.GraphTypes.ContainsKey(GraphType.TypeDefinition.Key))
            {
                returnValue = true;
            }

            return returnValue;
        }
    }
}
