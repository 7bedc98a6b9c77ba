/*
 * Wraps a native ILinkItem pointer in a managed ILinkItem; a static factory turns a null pointer
 * into a null reference, and disposal releases the native object.
 */
using System;
using GARRIMEX.Interop.Localization;
using GARRIMEX.NET;
using GARRIMEX.Interop.Workshop;

namespace GARRIMEX.Interop
{
	//
	// pseudo COM class: CLinkItem
	//
	internal partial class CLinkItem : GARRIMEX.NET.ILinkItem
	{
		#region Internal Fields
		internal unsafe ILinkItem* m_pNObj;
		#endregion

        #region Class Factoryenumerator

		/// <summary>
		/// Any non-null pointer becomes a plain CLinkItem, with no inspection of its type; a null
		/// pointer gives null rather than an empty wrapper.
		/// </summary>
		public static unsafe GARRIMEX.NET.ILinkItem GetLinkItemByType(ILinkItem* pLinkItem)
		{
			if(pLinkItem!=null)
            {
                return new CLinkItem(pLinkItem);
            }
			return null;
		}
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

        internal unsafe CLinkItem( ILinkItem* pLinkItem )
        {
            m_pNObj = pLinkItem;
        }

        #endregion
		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			// Keeps the wrapper reachable until Dispose completes.
			GC.KeepAlive(this);
		}

		#endregion
	}
}
