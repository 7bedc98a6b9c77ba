/*
 * Defines an OCR engine that turns an IBitmapData into an IOCRImage. Text, per-character boxes and
 * words are then read from that image. IOCRWords works as a cursor: NextWord returns a word and
 * fills its bounding box through the ref argument, alongside Reset. ITesseract extends the engine
 * with settings for the resources folder, languages and mode.
 */
using System;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.OCR
{
	public interface IOCREngine : IDisposable
	{
		uint MinImageSize { get; set;  }
		engine_status Status { get; }

		IOCRImage CreateImage(IBitmapData pBitmapData);
	}

	public interface IOCRImage : IDisposable
	{
		String GetText();
		void GetCharBox(uint index,  ref System.Drawing.RectangleF rc);
		IOCRWords Words { get; }
	}

	public interface IOCRTools
	{
		ITesseract GetTesseract();
	}

	public interface IOCRWords
	{
		String NextWord (ref System.Drawing.RectangleF bbox);
		void Reset();
	}

	public interface ITesseract : IOCREngine
	{
		String ResourcesFolder { get; set;  }
		String Languages { get; set;  }
		tess_mode Mode { get; set;  }
	}

	public enum engine_status
	{
		engine_status_ready = 1,
		engine_status_no_dict = 2
	}
	public enum tess_mode
	{
		tess_mode_norm = 1,
		tess_mode_cube = 2,
		tess_mode_combined = 3
	}
}
