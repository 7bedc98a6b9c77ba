/*
 * Extends the graphical editor's validation so that adding nodes and links is also checked against
 * printer-configuration rules. Each check takes the base class's rule set, appends its own rules,
 * validates the combined set and returns it. Node additions are checked against the editor mode
 * captured at construction. Link additions get an extra rule only when the link ends on a
 * connection target node.
 */
namespace RalviVik.Printer.Configurator.Model
{
    #region References

    using RalviVik.Jobs.Config;
    using RalviVik.Silverlight.GraphicalEditing4;
    using RalviVik.Silverlight.GraphicalEditing4.Rules;
    using RalviVik.Printer.Configurator.Infrastructure.Modes;

    #endregion // References

    public class EditorModelValidator : Validator
    {
        #region Fields
        /// <summary>
        /// Read once from the model's locator in the constructor. If the locator later switches to
        /// another mode, this field keeps the earlier one.
        /// </summary>
        private Mode currentMode;
        private EditorModel editorModel;
        #endregion // Fields

        #region Constructors

        public EditorModelValidator(EditorModel model)
            : base()
        {
            this.editorModel = model;
            this.currentMode = editorModel.Locator.CurrentMode;
        }

        #endregion // Constructors

        #region Methods

        public override RuleSet CanAddNode(NodeType nodeType, GraphVM graphVM)
        {
            RuleSet ruleSet = base.CanAddNode(nodeType, graphVM);

            // The mode rule is added to the set the base returned, so the base rules still apply
            // alongside it.
            ruleSet.AddRule(new CanAddNodeInModeRule(OperationType.Add, nodeType, graphVM, currentMode));

            ruleSet.Validate();

            return ruleSet;
        }

        public override RuleSet CanAddLink(LinkType linkType, NodeVM source, NodeVM target, GraphVM graphVM)
        {
            RecognitionField recognitionField = null;
            ConnectionTargetNode connectionTargetNode = null;
            RuleSet ruleSet = base.CanAddLink(linkType, source, target, graphVM);

            // What the target node points at decides the extra rule. A recognition field takes
            // precedence and an XML item is the fallback. A target with neither keeps only the
            // base rules.
            if (target.Node != null && target.Node is ConnectionTargetNode)
            {
                connectionTargetNode = target.Node as ConnectionTargetNode;
                recognitionField = connectionTargetNode.Field;
                if (recognitionField != null)
                {
                    ruleSet.AddRule(new CanAddConnectionRule(OperationType.Add, linkType, source, target, recognitionField, graphVM));
                }
                else if (connectionTargetNode.XmlItem != null)
                {
                    ruleSet.AddRule(new CanAddXmlConnectionRule(OperationType.Add, linkType, source, target, connectionTargetNode.XmlItem, graphVM));
                }
            }

            // Validation runs after every extra rule is added, so the returned set covers all of
            // them.
            ruleSet.Validate();

            return ruleSet;
        }

        #endregion // Methods
    }
}
