/*
 * Carries a request to switch the editor to a tool type, with optional extras: an element type
 * key, or a viewport with a zoom-animation flag. The constructors chain, each fuller form calling
 * a shorter one before setting its own field, so any field not passed ends up null or false. Only
 * ToolType and ElementTypeKey can change afterward.
 */
namespace RalviVik.Silverlight.GraphicalEditing4
{
  public class SetCurrentToolEventArgs
  {
    private EditorToolsVM editorToolsVM;
    private ToolType toolType;
    private string elementTypeKey;
    private ViewPortInfo viewPortInfo;
    private bool animateZooming;

    /// <summary>
    /// Leaves every field at its default, including a null EditorToolsVM that no setter can fill in
    /// later.
    /// </summary>
    public SetCurrentToolEventArgs()
    {
    }

    public SetCurrentToolEventArgs(EditorToolsVM editorToolsVM, ToolType toolType)
    {
      this.editorToolsVM = editorToolsVM;
      this.toolType = toolType;
      this.elementTypeKey = null;
      this.viewPortInfo = null;
      this.animateZooming = false;
    }

    /// <summary>
    /// The two-argument constructor runs first and sets animateZooming to false, then viewPortInfo
    /// is stored, so this body has to run last for the passed flag to stick.
    /// </summary>
    public SetCurrentToolEventArgs(EditorToolsVM editorToolsVM, ToolType toolType, ViewPortInfo viewPortInfo, bool animateZooming)
      : this(editorToolsVM, toolType, viewPortInfo)
    {
      this.animateZooming = animateZooming;
    }

    public SetCurrentToolEventArgs(EditorToolsVM editorToolsVM, ToolType toolType, ViewPortInfo viewPortInfo)
      : this(editorToolsVM, toolType)
    {
      this.viewPortInfo = viewPortInfo;
    }

    /// <summary>
    /// A bare null third argument is ambiguous between this overload and the ViewPortInfo one, so
    /// callers must cast it to pick one.
    /// </summary>
    public SetCurrentToolEventArgs(EditorToolsVM editorToolsVM, ToolType toolType, string elementTypeKey)
      : this(editorToolsVM, toolType)
    {
      this.elementTypeKey = elementTypeKey;
    }

    public EditorToolsVM EditorToolsVM
    {
      get
      {
        return editorToolsVM;
      }
    }

    public ToolType ToolType
    {
      get
      {
        return toolType;
      }
      set
      {
        toolType = value;
      }
    }

    public string ElementTypeKey
    {
      get
      {
        return elementTypeKey;
      }
      set
      {
        elementTypeKey = value;
      }
    }

    public ViewPortInfo ViewPortInfo
    {
      get
      {
        return viewPortInfo;
      }
    }

    public bool AnimateZooming
    {
      get
      {
        return animateZooming;
      }
    }
  }
}
