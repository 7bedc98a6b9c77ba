/*
 * Wraps a native GARRIMEX.Barcode.IBarcode pointer in a managed object that implements the managed
 * IBarcode interface, and ties the release of the native object to disposal.
 */
using System;
using System.Windows.Forms;
using GARRIMEX.Common.Utils;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.Graphics;
using GARRIMEX.NET;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.PDF.Optimization;
using GARRIMEX.NET.PDF.Print;
using GARRIMEX.NET.PDF.Signature;
using GARRIMEX.NET.Barcode;

namespace GARRIMEX.Interop.Barcode
{
	//
	// pseudo COM class: CBarcode
	//
	internal partial class CBarcode : IBarcode
	{
		#region Internal Fields
		/// <summary>
		/// Stored exactly as passed to the constructor, without a null check.
		/// </summary>
		internal unsafe GARRIMEX.Barcode.IBarcode* m_pNObj;
		#endregion
		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		/// <summary>
		/// Both branches call ReleaseNativeObject, so disposing with true or false releases the
		/// native object the same way.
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

        internal unsafe CBarcode( GARRIMEX.Barcode.IBarcode* pBarcode )
        {
            m_pNObj = pBarcode;
        }


        #endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion
	}
}
