/*
 * An annotation that exposes only a color, read with GetColor and written with SetColor.
 */
namespace GARRIMEX.NET.XPS
{
    public interface ITextMarkup : IAnnot
    {
		sx_color GetColor();
		void SetColor(sx_color c);
	}
}
