using System;
using System.Windows.Forms;
using System.Drawing;
using GARRIMEX.Interop.Workshop;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.Interop.Graphics
{
	//
	// pseudo COM class: CInkLineSegment
	//
	internal partial class CInkLineSegment : IInkLineSegment
	{
		#region Internal Fields

		/// <summary>
		/// Raw pointer to the native segment. It is stored as given and may be null, because the
		/// constructor accepts null.
		/// </summary>
		internal unsafe GARRIMEX.Graphics.IInkLineSegment* m_pNObj;

		// Cache for the property objects, holds the Points property object:
        internal CPointsArray m_Points;

		#endregion

		//
		// Properties
		//

		#region Indexer Wrapped Properties

		public virtual UInt32 PointsCount
		{
			get
			{
				// Reads through the cached points wrapper. The segment forwards all point access
				// to it.
				UInt32 retVal=m_Points.PointsCount;
				// Keeps this wrapper reachable until the native read returns, so a finalizer
				// cannot release the object mid-call.
				GC.KeepAlive(this);
				return retVal;
			}
		}

		#endregion



		//
		// Methods
		//

		#region Indexer Wrapped Methods

		public virtual void GetPoint(UInt32 uInd, ref System.Drawing.PointF pt)
		{
			// Indexing rules and out-of-range behaviour belong to the points wrapper; this method
			// adds no checks.
			m_Points.GetPoint(uInd, ref pt);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The point is passed by value to the points wrapper, unchanged.
		/// </summary>
		public virtual void SetPoint(UInt32 uInd, System.Drawing.PointF pt)
		{
			m_Points.SetPoint(uInd, pt);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Insertion position semantics come from the points wrapper; uInd is forwarded unchecked.
		/// </summary>
		public virtual void InsertPoint(UInt32 uInd, System.Drawing.PointF pt)
		{
			m_Points.InsertPoint(uInd, pt);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Removal is forwarded unchecked, so an invalid index is handled by the points wrapper.
		/// </summary>
		public virtual void RemovePoint(UInt32 uInd)
		{
			m_Points.RemovePoint(uInd);
			GC.KeepAlive(this);
		}

		#endregion

		#region Object Initialization

		internal unsafe CInkLineSegment(GARRIMEX.Graphics.IInkLineSegment* pNObj)
		{
			this.m_pNObj=pNObj;
			// The points interface sits one pointer size past the start of the segment object. A null
			// segment yields a null points pointer instead of a bogus small address.
			this.m_Points = new CPointsArray( pNObj!=null?(GARRIMEX.Graphics.IPointsArray*)(((byte*)pNObj) + IntPtr.Size ):null );
		}

		#endregion



		#region Destruction

		private void DestroyObject()
		{
			ReleaseNativeObject();
		}

		/// <summary>
		/// Release runs on both paths, so finalization releases the native object just as explicit
		/// disposal does.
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

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			// The native object is already released here, so finalization is skipped.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion
	}
}
