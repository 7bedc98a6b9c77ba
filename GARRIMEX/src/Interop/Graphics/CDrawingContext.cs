/*
 * Wraps a native GARRIMEX.Graphics.IDrawingContext pointer in a managed IDrawingContext object,
 * and releases that native object when disposed.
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
	// pseudo COM class: CDrawingContext
	//
	internal partial class CDrawingContext : IDrawingContext
	{
		#region Internal Fields
		/// <summary>
		/// Taken from the constructor argument as it is; a null pointer is stored without
		/// complaint.
		/// </summary>
		internal unsafe GARRIMEX.Graphics.IDrawingContext* m_pNObj;
		#endregion
		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		/// <summary>
		/// Both the disposing and non-disposing branches call ReleaseNativeObject; the attribute
		/// lets this method observe corrupted-state exceptions, such as access violations, from
		/// native code.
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

        internal unsafe CDrawingContext( GARRIMEX.Graphics.IDrawingContext* pDrawingContext )
        {
            m_pNObj = pDrawingContext;
        }

        #endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			// No finalization is needed after this explicit release.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion
	}
}
