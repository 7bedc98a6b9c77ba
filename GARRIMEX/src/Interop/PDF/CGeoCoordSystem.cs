/*
 * Managed IGeoCoordSystem wrapper over a native GARRIMEX.PDF.IGeoCoordSystem pointer, with the
 * release of the native object tied to Dispose.
 */
using System;
using System.Windows.Forms;
using GARRIMEX.Common.Utils;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.PDF;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.NET.PDF.Optimization;
using GARRIMEX.NET.PDF.Print;
using GARRIMEX.NET.PDF.Signature;

namespace GARRIMEX.Interop.PDF
{
	//
	// pseudo COM class: CGeoCoordSystem
	//
	internal partial class CGeoCoordSystem : IGeoCoordSystem
	{
		#region Internal Fields
		/// <summary>
		/// Stored as passed in, without validation.
		/// </summary>
		internal unsafe GARRIMEX.PDF.IGeoCoordSystem* m_pNObj;
		#endregion
		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		/// <summary>
		/// Whether disposing is true or false, the same ReleaseNativeObject call runs.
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

        internal unsafe CGeoCoordSystem( GARRIMEX.PDF.IGeoCoordSystem* pNObj )
        {
            // No native call is made while constructing.
            m_pNObj = pNObj;
        }


        #endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			// The release is done, so finalization is suppressed.
			GC.SuppressFinalize(this);
			// Keeps the wrapper reachable until this line.
			GC.KeepAlive(this);
		}

		#endregion
	}
}
