/*
 * Adds a LinkVM to the element deletion data; the base constructor stores the flag, graph and
 * rules, and this one keeps the link.
 */
using RalviVik.Silverlight.GraphicalEditing4.Rules;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class ShowLinkDeletionDlgEventArgs:ShowElementDeletionDlgEventArgs
    {
        private LinkVM linkVM;

        public ShowLinkDeletionDlgEventArgs(bool canDelete, LinkVM linkVM, GraphVM graphVM, RuleSet rules):base(canDelete, graphVM, rules)
        { 
            this.linkVM = linkVM;
        }

        public LinkVM LinkVM { get { return linkVM; } }
    }
}
