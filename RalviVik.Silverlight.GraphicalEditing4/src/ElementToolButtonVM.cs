/*
 * Base for buttons that create graph elements, tying each button to an element type that is looked
 * up by key in the model type through the owning editor tools view-model.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
    /// <summary>
    /// The view-model of the views that represent buttons for creating graph-elements such as nodes or links.
    /// </summary>
    public abstract class ElementToolButtonVM : ToolButtonVM
    {
        /// <summary>
        /// Set only together with elementTypeKey through the ElementTypeKey setter.
        /// </summary>
        protected ElementType elementType;
        protected string elementTypeKey;


        public ElementType ElementType
        {
            get { return elementType; }
        }

        public string ElementTypeKey
        {
            get { return elementTypeKey; }
            set
            {
                // The key must name a type in the model type; on an unknown key, the exception
                // below leaves the previous key and type unchanged.
                ElementType eType = EditorToolsVM.ModelVM.Model.Type.GetElementType(value);
                if (eType != null)
                {
                    elementTypeKey = value;
                    elementType = eType;
                }
                else
                {
                    throw new ModelTypeException("Cannot set ElementTypeKey of ElementToolButton to " + value
                                                 +
                                                 " because no ElementType is defined for that key in the ModelType.");
                }
            }
        }

        public bool IsNodeToolButton
        {
            // Decided by the runtime type of ElementType, so both properties are false while no
            // key has been set.
            get { return ElementType is NodeType; }
        }

        public bool IsLinkToolButton
        {
            get { return ElementType is LinkType; }
        }
    }
}
