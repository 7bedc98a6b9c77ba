/*
 * Holds scene data moved through ISequentialStream with GetData and SetData. Its views are walked
 * with GetNextView by passing the previous view, and are added or removed one at a time.
 */
using System;

namespace GARRIMEX.NET.PDF
{
	public interface I3DScene : IDisposable
	{
		I3DView StartView
		{
			get;
			set;
		}
		
		String StartJScript { get; set;  }
		e3d_format Format { get; set;  }
		void GetData(ISequentialStream pData);
		void SetData(ISequentialStream pData);
		I3DView GetNextView(I3DView pView);
		I3DView AddView();
		void RemoveView(I3DView pView);
	}
}
