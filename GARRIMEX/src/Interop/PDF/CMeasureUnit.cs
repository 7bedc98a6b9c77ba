/*
 * Wraps a native GARRIMEX.PDF.IMeasureUnit pointer in a managed IMeasureUnit and releases the
 * native object on disposal.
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
	// pseudo COM class: CMeasureUnit
	//
	internal partial class CMeasureUnit : IMeasureUnit
	{
		#region Internal Fields
		/// <summary>
		/// Stored without a null check when the wrapper is built.
		/// </summary>
		internal unsafe GARRIMEX.PDF.IMeasureUnit* m_pNObj;
		#endregion
		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		/// <summary>
		/// Either value of disposing leads to the same ReleaseNativeObject call, so explicit and
		/// non-explicit disposal behave the same.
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

        internal unsafe CMeasureUnit( GARRIMEX.PDF.IMeasureUnit* pNObj )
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
			// Keeps the wrapper reachable until Dispose ends.
			GC.KeepAlive(this);
		}

		#endregion
	}
}
