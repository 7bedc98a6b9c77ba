
/*
 * Base for rules that check how many elements of one type exist; each subclass supplies the count
 * through ElementCount.
 */
namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
    public abstract class ElementCardinalityRule : ElementTypeRule
    {
        public abstract int ElementCount
        {
            get;
        }                

        public ElementCardinalityRule(OperationType opType, ElementType elementType, GraphVM graphVM)
            : base(opType, elementType, graphVM)
        {

        }
    }
}
