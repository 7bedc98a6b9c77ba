/*
 * Wraps a native GARRIMEX.OGC.IGeodeticDatum pointer in a managed IGeodeticDatum and ties its
 * release to Dispose.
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
	// pseudo COM class: CGeodeticDatum
	//
	internal partial class CGeodeticDatum : IGeodeticDatum
	{
		#region Internal Fields
		/// <summary>
		/// Stored from the constructor argument without a null check.
		/// </summary>
		internal unsafe GARRIMEX.OGC.IGeodeticDatum* m_pNObj;
		#endregion
		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		/// <summary>
		/// Both branches release the native object, so disposal with true or false behaves the
		/// same.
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

        internal unsafe CGeodeticDatum( GARRIMEX.OGC.IGeodeticDatum* pNObj )
        {
            m_pNObj = pNObj;
        }

        #endregion
		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed because the native object was just released.
			GC.SuppressFinalize(this);
			// Keeps the wrapper reachable until this point.
			GC.KeepAlive(this);
		}

		#endregion
	}
}
