/*
 * Declares the members every rich content object exposes: a rich_type tag, its owning collection,
 * a clip path, opacity and an opacity mask object, a blend mode, matrix access and bounding box
 * queries.
 */
using System;
using GARRIMEX;
using GARRIMEX.NET.PDF;
using System.Drawing;

namespace GARRIMEX.NET.Content
{
	public interface IRichObject
	{
		rich_type Type { get; }
		IRichCollection Collection { get; }
		IPath Clip { get; set; }
		double Opacity { get; set; }
		IRichObject OpacityMask { get; set; }
		string BlendMode { get; set; }
		uint DynProps { get; set; }
		void GetMatrix ( ref sx_matrix m );
		void SetMatrix ( sx_matrix m );
		void GetTransformation ( ref sx_matrix m );
		void ApplyTransformation ( sx_matrix transform );
		/// <summary>
		/// The caller supplies the matrix and receives the box through rc.
		/// </summary>
		void GetBBox ( sx_matrix m, ref RectangleF rc );
		IObjectTrunk CreateTrunk ( );
		IMarkInfo GetMarkInfo ( );
		IMarkInfo SetMarkInfo ( string Name );
		IRichObject CreateAuxObject ( rich_type type );

	}

}
