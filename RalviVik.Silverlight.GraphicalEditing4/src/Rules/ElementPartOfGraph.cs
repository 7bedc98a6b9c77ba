/*
 * Passes only when the element view model is present in the graph's Elements collection; the
 * operation type plays no part in the check.
 */
using System;
using System.Linq;

namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
    public class ElementPartOfGraph : ElementRule
    {
        public ElementPartOfGraph(OperationType opType, ElementVM elementVM, GraphVM graphVM)
            : base(opType, elementVM, graphVM)
        {

        }

        protected override bool OnValidate()
        {
            bool returnValue = false;
            if(GraphVM.Elements.Contains(ElementVM) == true)
            {
                returnValue = true;
            }

            return returnValue;
        }
    }
}
