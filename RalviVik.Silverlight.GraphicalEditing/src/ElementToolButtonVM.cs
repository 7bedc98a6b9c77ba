/*
 * Base for node and link tool buttons. The key setter resolves the element type through the model
 * type and stores the key and the type together, or throws ModelTypeException for an unknown key.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
	public abstract class ElementToolButtonVM : ToolButtonVM
	{
		protected ElementType elementType = null;
		protected string elementTypeKey = null;

		public ElementType ElementType
		{
			get { return this.elementType; }
		}

		public string ElementTypeKey
		{
			get { return this.elementTypeKey; }
			set 
			{
				// EditorToolsVM must be set before the key is assigned.
				ElementType newElementType = this.EditorToolsVM.ModelVM.ModelType.GetElementType(value);
				if (newElementType != null)
				{
					this.elementTypeKey = value;
					this.elementType = newElementType;
				}
				else
				{
					throw new ModelTypeException("Cannot set ElementTypeKey of ElementToolButton to " + value + " because no ElementType is defined for that key in the ModelType.");
				}
			}
		}

		public bool IsNodeToolButton
		{
			// Both type checks return false while no key has been assigned and ElementType is
			// still null.
			get { return this.ElementType is NodeType; }
		}

		public bool IsLinkToolButton
		{
			get { return this.ElementType is LinkType; }
		}
	}
}
