/*
 * Managed IPDFActions object backed by a native GARRIMEX.PDF.IPDFActions pointer, whose release is
 * tied to Dispose.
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
using GARRIMEX.NET.PDF.Action;
using GARRIMEX.NET.PDF.Assembler;
using GARRIMEX.NET.PDF.Form;
using GARRIMEX.NET.PDF.Layers;
using GARRIMEX.NET.PDF.Misc;
using GARRIMEX.NET.PDF.Viewer;

namespace GARRIMEX.Interop.PDF
{
	//
	// pseudo COM class: CPDFActions
	//
	internal partial class CPDFActions : IPDFActions
	{
		#region Internal Fields
		/// <summary>
		/// Native pointer stored as passed to the constructor, null included.
		/// </summary>
		internal unsafe GARRIMEX.PDF.IPDFActions* m_pNObj;
		#endregion
		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		/// <summary>
		/// Either value of disposing releases the native object the same way; the attribute lets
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

        internal unsafe CPDFActions( GARRIMEX.PDF.IPDFActions* pPDFActions )
        {
            m_pNObj = pPDFActions;
        }

        #endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			// Finalization is not needed after this explicit release.
			GC.SuppressFinalize(this);
			// Keeps the wrapper reachable until this point.
			GC.KeepAlive(this);
		}

		#endregion
	}
}
