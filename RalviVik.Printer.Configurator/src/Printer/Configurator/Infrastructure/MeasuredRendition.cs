/*
 * Adds a dpi value and a pixel width and height to a Rendition. The page info, stream and optional
 * exception go to the Rendition constructor first, and then the three measurements are stored
 * through their setters.
 */
using System;
using System.IO;

namespace RalviVik.Printer.Configurator.Infrastructure
{
	public class MeasuredRendition : Rendition
	{
		/// <summary>
		/// Chains to the full constructor with a null exception, so no error reaches the base.
		/// </summary>
		public MeasuredRendition(PageInfo pageInfo, float dpi, int widthPx, int heightPx, Stream stream)
			: this(pageInfo, dpi, widthPx, heightPx, stream, null)
		{
		}

		/// <summary>
		/// None of the three values is checked, so zero or negative numbers are stored as given.
		/// </summary>
		public MeasuredRendition(PageInfo pageInfo, float dpi, int widthPx, int heightPx, Stream stream, Exception exception)
			: base(pageInfo, stream, exception)
		{
			this.Dpi = dpi;
			this.WidthPx = widthPx;
			this.HeightPx = heightPx;
		}

		private float dpi;
		public float Dpi
		{
			get { return this.dpi; }
			set { this.dpi = value; }
		}

		private int widthPx;
		public int WidthPx
		{
			get { return this.widthPx; }
			set { this.widthPx = value; }
		}

		private int heightPx;
		public int HeightPx
		{
			get { return this.heightPx; }
			set { this.heightPx = value; }
		}
	}
}
