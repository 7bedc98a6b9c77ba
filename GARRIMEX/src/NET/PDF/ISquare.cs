using System.Runtime.CompilerServices;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace GARRIMEX.NET.PDF
{
/// <summary>****************<br />
/// Square annotation<br />
/// </summary>
public interface ISquare : IMarkupAnnot
{
    /// <summary>Line width</summary>
    double BorderWidth { get; set; }
    /// <summary>Border line style</summary>
    border_style BorderStyle { get; set; }
    /// <summary>Appearance style of the border</summary>
    border_effect BorderEffect { get; set; }
    /// <summary>The indentation amount</summary>
    double BorderEffectIntensity { get; set; }
    /// <summary>Fill color</summary>
    sx_color FillColor { get; set; }

    /// <summary>Get rect margins from rect in default space</summary>
    void GetMargins(ref double dLeft, ref double dTop, ref double dRight, ref double dBottom);
    /// <summary>Change rect margins and update rect on default space</summary>
    void SetMargins(double dLeft, double dTop, double dRight, double dBottom);
    /// <summary>Update appereance with respect to appearance dictionary</summary>
    void ResetAppearance();
}

}
