/*
 * Holds a render mode, opacity and silhouette angle, plus auxiliary and face colors set and read
 * through method pairs.
 */
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.PDF
{
	public interface I3DRendering
	{
		e3d_render Mode { get; set;  }
		double Opacity { get; set;  }
		double SilhouetteAngle { get; set;  }
		sx_color GetAuxColor();
		void SetAuxColor(sx_color c);
		sx_color GetFaceColor();
		void SetFaceColor(sx_color c);
	}
}
