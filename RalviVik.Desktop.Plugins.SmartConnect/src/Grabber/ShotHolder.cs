/*
 * Computes a value with the supplied function on the first read of Shot and returns the cached
 * value after that; HasShot tells whether that first read has happened.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
    public class ShotHolder<ShotType>
    {
        private Func<ShotType> f;
        private ShotType textshot = default(ShotType);        
        
        private bool hasShot = false;

		public bool HasShot
        {
            get { return hasShot; }
        }

        public ShotType Shot
        {
            get
            {
                // If f throws, hasShot stays false, so the next read calls f again.
                if (!hasShot)
                {
                    textshot = f();
                    hasShot = true;
                }
                return textshot;
            }
        }


        public ShotHolder(Func<ShotType> f)
        {
            this.f = f;
        }
    }
}
