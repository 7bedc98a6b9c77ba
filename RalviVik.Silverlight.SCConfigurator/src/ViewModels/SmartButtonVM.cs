/*
 * Adapts a SmartConnectButton model and its definition into a node view model for the graph editor
 * canvas. Position and size properties read and write the button's absolute coordinates and
 * bounding box. Positions are shifted by the node type's offsets, and sizes are clamped to limits
 * the owning SCGraphVM supplies. Caption and icon are kept mutually exclusive: a non-empty caption
 * resets the icon to the store's none icon, and choosing a real icon clears the caption. Caption
 * changes on the definition surface as Text notifications only after RegisterLayoutEvents has
 * subscribed to them.
 */
using System;
using System.ComponentModel;
using System.Windows;
using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.Silverlight.SmartConnectEditor;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using ElementType = RalviVik.Silverlight.SCConfigurator.Common.Enums.ElementType;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
  public class SmartButtonVM : SCElementVM
  {
    private SmartConnectButton smartButton;

    /// <summary>
    /// Created and loaded only by the three-argument constructor. After the one-argument
    /// constructor, both this and smartButton are null. Every member that touches iconStore first
    /// checks the button or its definition, so the two stay guarded together.
    /// </summary>
    private IconStore iconStore;

    public SmartButtonVM(GraphicalEditing.NodeType type) : base(type)
    {
    }

    public SmartButtonVM(GraphicalEditing.NodeType type, GraphicalEditing.GraphVM graphVM, SmartConnectButton button) : this(type)
    {
      this.smartButton = button;
      this.WrappedNode = button;
      this.Graph = graphVM;
      this.iconStore = new IconStore();
      this.iconStore.LoadIcons();
    }

    public SmartConnectButton SmartButton
    {
      get
      {
        return this.smartButton;
      }
    }

    public SmartConnectButtonDef SmartButtonDef
    {
      get
      {
        SmartConnectButtonDef result;
        if (this.SmartButton == null)
        {
          result = null;
        }
        else
        {
          result = this.SmartButton.DefinitionCasted;
        }
        return result;
      }

    }

    public override double CanvasLeft
    {
      get
      {
        if (this.SmartButton != null)
        {
          // Canvas coordinates are the model's absolute position plus the node type's offset; e.g.
          // AbsoluteLeft 100 with PositionOffsetX 10 is shown at 110.
          return this.SmartButton.AbsoluteLeft + this.NodeType.TypeDefinition.PositionOffsetX;
        }
        return 0.0;
      }

      set
      {
        if (this.SmartButton != null)
        {
          // Inverse of the getter, rounded to whole units: setting 110.6 with offset 10 stores
          // Math.Round(100.6) = 101. Writes are ignored while there is no button.
          this.SmartButton.AbsoluteLeft = Math.Round(value - this.NodeType.TypeDefinition.PositionOffsetX);
        }
      }
    }

    public override double CanvasTop
    {
      get
      {
        if (this.SmartButton != null)
        {
          return this.SmartButton.AbsoluteTop + this.NodeType.TypeDefinition.PositionOffsetY;
        }
        return 0.0;
      }

      set
      {
        if (this.SmartButton != null)
        {
          this.SmartButton.AbsoluteTop = Math.Round(value - this.NodeType.TypeDefinition.PositionOffsetY);
        }
      }
    }

    public override double Width
    {
      get
      {
        if (this.SmartButton != null)
        {
          return this.SmartButton.BoundingBox.Width;
        }
        return 0.0;
      }

      set
      {
        if (this.SmartButton != null)
        {
          SCGraphVM sCGraphVM = (SCGraphVM)this.Graph;
          // The allowed sizes arrive packed in a Rect. Left and Right act as the minimum and
          // maximum width, so setting 500 against Left 20 and Right 300 stores 300.
          Rect allowedElementSizes = sCGraphVM.GetAllowedElementSizes(this);
          double val = Math.Max(value, allowedElementSizes.Left);
          val = Math.Min(val, allowedElementSizes.Right);
          this.SmartButton.BoundingBox.Width = Math.Round(val);
        }
      }
    }

    public override double Height
    {
      get
      {
        if (this.SmartButton != null)
        {
          return this.SmartButton.BoundingBox.Height;
        }
        return 0.0;
      }

      set
      {
        if (this.SmartButton != null)
        {
          SCGraphVM sCGraphVM = (SCGraphVM)this.Graph;
          Rect allowedElementSizes = sCGraphVM.GetAllowedElementSizes(this);
          // Top and Bottom act as the minimum and maximum height here; e.g. 12.4 with Top 20 is
          // raised to 20 before rounding.
          double val = Math.Max(value, allowedElementSizes.Top);
          val = Math.Min(val, allowedElementSizes.Bottom);
          this.SmartButton.BoundingBox.Height = Math.Round(val);
        }
      }
    }

    public override object Key
    {
      get
      {
        // The key is the button's Guid, boxed. Writes to Key are ignored, so a node's key always
        // follows its button.
        return (this.SmartButton != null) ? (object)this.SmartButton.Guid : null;
      }

      set
      {
      }
    }

    internal override void RegisterLayoutEvents()
    {
      base.RegisterLayoutEvents();
      if (this.SmartButton != null)
      {
        this.SmartButton.PropertyChanged += new PropertyChangedEventHandler(this.Button_PropertyChanged);
      }
      // Only Caption changes on the definition are acted on; the button's own property changes go
      // to a handler that does nothing.
      if (this.SmartButtonDef != null)
      {
        this.SmartButtonDef.PropertyChanged += new PropertyChangedEventHandler(this.SmartButtonDef_PropertyChanged);
      }
    }

    private void Button_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
    }

    private void SmartButtonDef_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Text returns the definition's Caption, so a Caption change is re-raised as Text for
      // bindings.
      if (e.PropertyName.Equals("Caption"))
      {
        base.OnPropertyChanged("Text");
      }
    }

    public override ElementType ElementType
    {
      get
      {
        return ElementType.Button;
      }
    }

    public override string ElementTypeText
    {
      get
      {
        return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_ElementsTabsheet_txtSmartConnectButton");
      }
    }

    public override string Text
    {
      get
      {
        if (this.SmartButtonDef != null)
        {
          return this.SmartButtonDef.Caption;
        }
        return base.Text;
      }

      set
      {
        // Writes equal to the current caption are skipped, so unchanged text raises no
        // notifications.
        if (this.SmartButtonDef != null && !this.Text.Equals(value))
        {
          this.SmartButtonDef.Caption = value;
          // A non-empty caption replaces any icon, because assigning NoneIcon through the Icon
          // setter stores an empty IconName. Clearing the caption leaves the icon as it is.
          if (!string.IsNullOrEmpty(value))
          {
            this.Icon = this.iconStore.NoneIcon;
            base.RaisePropertyChanged("Icon");
            base.RaisePropertyChanged("IconVisibility");
          }
          base.RaisePropertyChanged("TextVisibility");
        }
      }
    }

    public override string Info
    {
      get
      {
        return this.Text;
      }
    }

    public override string Name
    {
      get
      {
        if (this.SmartButtonDef != null)
        {
          return this.smartButton.DefinitionCasted.Name;
        }
        return base.Name;
      }

      set
      {
        if (this.SmartButtonDef != null)
        {
          this.SmartButtonDef.Name = value;
        }
        // The name is written to both the definition and the base; the getter prefers the
        // definition's value whenever a definition exists.
        base.Name = value;
      }
    }

    public Visibility TextVisibility
    {
      get
      {
        Visibility result = Visibility.Collapsed;
        // Text shows only with a caption and no real icon. For example, caption "OK" with an empty
        // IconName resolves Icon to the none icon, so the result is Visible.
        if (this.smartButton != null && !string.IsNullOrEmpty(this.Text) && (string.IsNullOrEmpty(this.Icon.Name) || string.Equals(this.Icon.Name, this.iconStore.NoneIconName)))
        {
          result = Visibility.Visible;
        }
        return result;
      }

    }

    public bool CaptionTextBoxEnabled
    {
      get
      {
        return true;
      }
    }

    public Visibility IconVisibility
    {
      get
      {
        Visibility result = Visibility.Collapsed;
        // This is the counterpart of TextVisibility: it is Visible only when the resolved icon is
        // a real one. With neither a caption nor an icon, both stay collapsed.
        if (this.smartButton != null && !string.IsNullOrEmpty(this.Icon.Name) && !string.Equals(this.Icon.Name, this.iconStore.NoneIconName))
        {
          result = Visibility.Visible;
        }
        return result;
      }

    }

    public IconStore.Icon Icon
    {
      get
      {
        if (this.smartButton != null)
        {
          // Empty names and names the store does not contain fall back to the none icon, so a
          // button always yields an Icon with a path from the store.
          string text = this.smartButton.DefinitionCasted.IconName;
          if (string.IsNullOrEmpty(text) || !this.iconStore.ContainsIcon(text))
          {
            text = this.iconStore.NoneIconName;
          }
          Uri pathUri = this.iconStore[text];
          return new IconStore.Icon(text, pathUri);
        }
        return new IconStore.Icon(null, null);
      }

      set
      {
        if (this.smartButton != null && value.Name != this.Icon.Name)
        {
          // The none icon, empty names and unknown names are all stored as an empty IconName,
          // which the getter maps back to the none icon.
          if (string.Equals(value.Name, this.iconStore.NoneIconName) || string.IsNullOrEmpty(value.Name) || !this.iconStore.ContainsIcon(value.Name))
          {
            this.smartButton.DefinitionCasted.IconName = string.Empty;
          }
          else
          {
            this.smartButton.DefinitionCasted.IconName = value.Name;
            // Choosing a real icon clears the caption; Text's setter then skips its icon reset
            // because the new value is empty.
            this.Text = string.Empty;
          }
          base.RaisePropertyChanged("Icon");
          base.RaisePropertyChanged("IconVisibility");
          base.RaisePropertyChanged("CaptionTextBoxEnabled");
        }
      }

    }
  }
}
