/*
 * Adds polyline point access on top of CDynPath by forwarding the point count and each get,
 * insert, remove and set call to m_Points with the same uInd index. Index checks belong to
 * CPointsArray, because none are made here.
 */
namespace GARRIMEX.Interop.Viewer
{
    using GARRIMEX.Interop.Graphics;
    using System;
    using System.Drawing;

    internal class CDynPolyline : CDynPath, GARRIMEX.NET.Viewer.IDynPolyline
    {
        internal CPointsArray m_Points;

        public virtual uint PointsCount
        {
            get
            {
                // The count is read into a local first so that KeepAlive runs before the value is
                // returned.
                uint pointsCount = this.m_Points.PointsCount;
                GC.KeepAlive(this);
                return pointsCount;
            }
        }

        public virtual void GetPoint(uint uInd, ref PointF pt)
        {
            // GetPoint fills pt by reference, and KeepAlive after each forwarded call keeps this
            // object reachable until m_Points has finished.
            this.m_Points.GetPoint(uInd, ref pt);
            GC.KeepAlive(this);
        }

        public virtual void InsertPoint(uint uInd, PointF pt)
        {
            this.m_Points.InsertPoint(uInd, pt);
            GC.KeepAlive(this);
        }

        public virtual void RemovePoint(uint uInd)
        {
            this.m_Points.RemovePoint(uInd);
            GC.KeepAlive(this);
        }

        public virtual void SetPoint(uint uInd, PointF pt)
        {
            this.m_Points.SetPoint(uInd, pt);
            GC.KeepAlive(this);
        }
    }
}
