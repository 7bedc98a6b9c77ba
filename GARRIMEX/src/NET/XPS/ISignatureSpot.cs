/*
 * Marks a place where a signature is requested. It has an ID, a reason, a location, a deadline and
 * a position given as a page and a point. SetSpotArea takes the page and the point, and
 * GetSpotArea returns a number and fills in the point.
 */
using System.Runtime.InteropServices;
using System;

namespace GARRIMEX.NET.XPS
{
    public interface ISignatureSpot : IDisposable
	{
		string ID { get; }
		string Reason { get; set; }
		string Location { get; set; }

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetDeadline(ref System.DateTime t);
		void SetDeadline(System.DateTime time);
		uint GetSpotArea(ref System.Drawing.PointF p);
		void SetSpotArea(uint page, System.Drawing.PointF p);
		void Hide();
	}
}
