/*
 * Represents a fixed editor element with no identity of its own: either a splitter or one of the
 * predefined corner anchors. Guid is always empty. Name is a localized label for the four corner
 * anchor types and falls back to the base name for any other AType.
 */
using System;
using RalviVik.Jobs.Config;


namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
    public class SystemElementVM : PCElementBaseVM, IAnchorElementVM
    {
        public AnchorType AType { get; private set; }

        public SystemElementVM(bool isSplitter,AnchorType aType)
        {
            // The flag decides the node type once. AType is stored for both kinds.
            if (isSplitter)
            {
                this.ENT = ElementNodeType.Splitter;
            }
            else
            {
                this.ENT = ElementNodeType.PredefinedAnchor;
            }
            
            this.AType = aType;
        }

        public override Guid Guid
        {
            get { return Guid.Empty; }
        }

        public override string Name
        {
            get
            {
                switch (this.AType)
                {
                    case AnchorType.TopLeft:
                        return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtTopLeft");
                    case AnchorType.TopRight:
                        return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtTopRight");
                    case AnchorType.BottomLeft:
                        return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtBottomLeft");
                    case AnchorType.BottomRight:
                        return App.Instance.Localization.GetLocalizedString("DWPC_PropertyPanels_txtBottomRight");
                    default:
                        return base.Name;
                }
            }

            // Assigned names are discarded, because the getter derives the name from AType.
            set
            {

            }
        }
    }
}
