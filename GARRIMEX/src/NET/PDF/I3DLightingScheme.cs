/*
 * Holds a single read-write e3d_light Style value.
 */
namespace GARRIMEX.NET.PDF
{
	public interface I3DLightingScheme
	{
		e3d_light Style { get; set;  }
	}
}
