/*
 * Graphical-editor element view model for an anchor. It wraps a required AnchorDef, marks itself
 * with the Anchor node type, and takes its Guid and Name straight from that definition.
 */
using RalviVik.Jobs.Config;
using System;

namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
    public class AnchorElementVM : PCElementBaseVM, IAnchorElementVM
    {
        public AnchorDef AnchorDef { get; private set; }

        public AnchorType AType { get; private set; }

        #region Construction

        public AnchorElementVM(AnchorDef anchorDef)
        {
            // The Guid and Name overrides dereference AnchorDef without checks, so a null
            // definition is rejected here.
            if (anchorDef == null)
                throw new ArgumentNullException("anchorDef");
            AnchorDef = anchorDef;
            ENT = ElementNodeType.Anchor;
            AType = AnchorType.Anchor;
        }

        #endregion // Construction

        #region Implementation of PCElementBaseVM

        public override Guid Guid
        {
            get { return AnchorDef.Guid; }
        }

        public override string Name
        {
            get
            {
                return AnchorDef.Name;
            }
            // The assigned value is discarded, so Name always reflects AnchorDef.Name and cannot
            // be changed through this view model.
            set
            {
             }
        }

        #endregion // Implementation of PCElementBaseVM
    }
}
