
/*
 * Checks that the graph's type lists the element's node or link type, looking it up by the type
 * definition's Key in the matching dictionary.
 */
namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
    public class ElementTypePartOfGraphType : ElementTypeRule
    {
        public ElementTypePartOfGraphType(OperationType opType, ElementType elementType, GraphVM graphVM)
            : base(opType, elementType, graphVM)
        {

        }

        protected override bool OnValidate()
        {
            bool partAllowed = false;
            if (ElementType is NodeType)
            {
                NodeType nodeType = (NodeType)ElementType;
                if (GraphType.NodeTypes.ContainsKey(nodeType.NodeTypeDefinition.Key))
                {
                    partAllowed = true;
                }
            }
            else
            {
                // Anything that is not a NodeType is cast to LinkType here, so another kind of
                // ElementType makes the cast throw.
                LinkType linkType = (LinkType)ElementType;
                if (GraphType.LinkTypes.ContainsKey(linkType.LinkTypeDefinition.Key))
                {
                    partAllowed = true;
                }
            }
            return partAllowed;
        }
    }
}
