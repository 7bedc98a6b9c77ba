/*
 * Wraps a native IAcquisitionDevices pointer in its managed counterpart; disposal, with either
 * value of disposing, hands the release to ReleaseNativeObject.
 */
using System;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.Common.Utils;

namespace GARRIMEX.Interop
{
	//
	// pseudo COM class: CAcquisitionDevices
	//
	internal partial class CAcquisitionDevices : GARRIMEX.NET.IAcquisitionDevices
	{
		#region Internal Fields
		/// <summary>
		/// Assigned in the constructor from the caller's pointer, without a check.
		/// </summary>
		internal unsafe IAcquisitionDevices* m_pNObj;
		#endregion
		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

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

        internal unsafe CAcquisitionDevices( IAcquisitionDevices* pAcquisitionDevices )
        {
            m_pNObj = pAcquisitionDevices;
        }

        #endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			// Disposal has already released the native object, so finalization is suppressed.
			GC.SuppressFinalize(this);
			// Keeps the wrapper alive until the release and suppress calls have run.
			GC.KeepAlive(this);
		}

		#endregion
	}
}
