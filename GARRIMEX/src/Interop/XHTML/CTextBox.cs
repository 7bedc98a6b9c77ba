/*
 * Wraps a native GARRIMEX.XHTML.ITextBox pointer in a managed ITextBox, releasing the native
 * object on disposal.
 */
using System;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.XHTML;

namespace GARRIMEX.Interop.XHTML
{
	//
	// pseudo COM class: CTextBox
	//
	internal partial class CTextBox : ITextBox
	{
		#region Internal Fields
		internal unsafe GARRIMEX.XHTML.ITextBox* m_pNObj;
		#endregion
		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose(bool disposing)
		{
			// Both values of disposing take the same release path.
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

		internal unsafe CTextBox( GARRIMEX.XHTML.ITextBox* pNObj )
		{
			m_pNObj = pNObj;
		}


		#endregion
		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed once the release is done.
			GC.SuppressFinalize(this);
			// Keeps the wrapper reachable until Dispose returns.
			GC.KeepAlive(this);
		}

		#endregion
	}
}
