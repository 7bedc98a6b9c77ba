/*
 * Wraps a native IAcquisitionDevice pointer in a managed IAcquisitionDevice object whose Dispose
 * releases the native side through ReleaseNativeObject.
 */
using System;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.Common.Utils;

namespace GARRIMEX.Interop
{
	//
	// pseudo COM class: CAcquisitionDevice
	//
	internal partial class CAcquisitionDevice : GARRIMEX.NET.IAcquisitionDevice
	{
		#region Internal Fields
		internal unsafe IAcquisitionDevice* m_pNObj;
		#endregion
		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		/// <summary>
		/// Both branches run the same release, so the result is the same whether Dispose calls this
		/// or it is called with disposing false.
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

        internal unsafe CAcquisitionDevice( IAcquisitionDevice* pAcquisitionDevice )
        {
            m_pNObj = pAcquisitionDevice;
        }

        #endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			// Keeps the wrapper reachable until Dispose finishes, so it cannot be collected part
			// way through the release.
			GC.KeepAlive(this);
		}

		#endregion
	}
}
