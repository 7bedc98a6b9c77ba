/*
 * Holds a can-delete flag, a GraphVM and a RuleSet that are fixed in the constructor and exposed
 * through read-only properties. ShowLinkDeletionDlgEventArgs derives from it, and it does not
 * derive from EventArgs.
 */
using RalviVik.Silverlight.GraphicalEditing4.Rules;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class ShowElementDeletionDlgEventArgs
    {
        private bool canDeleteElement;
        private GraphVM graphVM;
        private RuleSet validationRules;

        public ShowElementDeletionDlgEventArgs(bool canDeleteElement, GraphVM graphVM, RuleSet rules)
        {
            this.canDeleteElement = canDeleteElement;
            this.graphVM = graphVM;
            this.validationRules = rules;
        }

        public bool CanDeleteElement { get { return canDeleteElement; } }
        public GraphVM GraphVM { get { return graphVM; } }
        public RuleSet ValidationRules { get { return validationRules; } }
    }
}
