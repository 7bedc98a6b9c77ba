/*
 * Wraps a native GARRIMEX.OGC.IMapFrame pointer in a managed IMapFrame; disposal releases the
 * native object through ReleaseNativeObject.
 */
using System;
using System.Windows.Forms;
using GARRIMEX.Common.Utils;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.Graphics;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.NET.OGC;
using GARRIMEX.NET.PDF.Optimization;
using GARRIMEX.NET.PDF.Print;
using GARRIMEX.NET.PDF.Signature;
using GARRIMEX.NET.PDF.Action;

namespace GARRIMEX.Interop.OGC
{
	//
	// pseudo COM class: CMapFrame
	//
	internal partial class CMapFrame : IMapFrame
	{
		#region Internal Fields
		/// <summary>
		/// Native pointer taken unchecked from the constructor.
		/// </summary>
		internal unsafe GARRIMEX.OGC.IMapFrame* m_pNObj;
		#endregion
		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		/// <summary>
		/// The release is the same whatever the disposing flag, and the attribute lets
		/// corrupted-state exceptions from native code reach this method.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				ReleaseNativeObject();
			}
			else
			{
				ReleaseNativeObject();
			}
		}


		#endregion

        #region Object Initialization

        internal unsafe CMapFrame( GARRIMEX.OGC.IMapFrame* pNObj )
        {
            m_pNObj = pNObj;
        }

        #endregion
		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			// Prevents the wrapper from being finalized while Dispose is still running.
			GC.KeepAlive(this);
		}

		#endregion
	}
}
