/*
 * Lists the annotation kinds. Each non-zero value is a distinct single bit.
 */
namespace GARRIMEX.NET.XPS
{
	public enum annot_type : int
	{
		annot_type_undefined = 0,
		annot_type_text = 1,
		annot_type_highlight = 256,
		annot_type_ink = 16384,
	}
}
