/*
 * Managed IInkImage wrapper around a native GARRIMEX.Graphics.IInkImage pointer; Dispose and
 * DestroyObject both end in ReleaseNativeObject.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GARRIMEX.Common.Utils;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.PDF;
using GARRIMEX.Common.Localization;
using GARRIMEX.NET;
using GARRIMEX.NET.PDF.Assembler;
using GARRIMEX.NET.PDF.Form;
using GARRIMEX.NET.PDF.Print;
using GARRIMEX.NET.PDF.Signature;
using System.Windows.Forms.Design;


namespace GARRIMEX.Interop.Graphics
{
	//
	// pseudo COM class: CInkImage
	//
	internal partial class CInkImage : IInkImage
	{
		#region Internal Fields
		/// <summary>
		/// Native pointer given at construction, stored without a null check.
		/// </summary>
		internal unsafe GARRIMEX.Graphics.IInkImage* m_pNObj;
		#endregion
		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		/// <summary>
		/// Explicit and non-explicit disposal take the same path, so the native object is released
		/// either way.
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

        internal unsafe CInkImage( GARRIMEX.Graphics.IInkImage* pInkImage )
        {
            m_pNObj = pInkImage;
        }

        #endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			// Disposal has already released the native object, so finalization is suppressed.
			GC.SuppressFinalize(this);
			// Keeps this wrapper alive until the calls above have returned.
			GC.KeepAlive(this);
		}

		#endregion
	}
}
