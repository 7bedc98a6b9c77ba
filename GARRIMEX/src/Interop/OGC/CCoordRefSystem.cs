/*
 * Wraps a native GARRIMEX.OGC.ICoordRefSystem pointer behind the managed ICoordRefSystem
 * interface; disposing it releases the native object through ReleaseNativeObject.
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
	// pseudo COM class: CCoordRefSystem
	//
	internal partial class CCoordRefSystem : ICoordRefSystem
	{
		#region Internal Fields
		/// <summary>
		/// Raw native pointer, set in the constructor without validation.
		/// </summary>
		internal unsafe GARRIMEX.OGC.ICoordRefSystem* m_pNObj;
		#endregion
		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		/// <summary>
		/// The release does not depend on disposing, because both branches call
		/// ReleaseNativeObject.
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

        internal unsafe CCoordRefSystem( GARRIMEX.OGC.ICoordRefSystem* pNObj )
        {
            m_pNObj = pNObj;
        }

        #endregion
		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			// Keeps the wrapper reachable until Dispose returns, so it cannot be finalized while
			// the native release runs.
			GC.KeepAlive(this);
		}

		#endregion
	}
}
