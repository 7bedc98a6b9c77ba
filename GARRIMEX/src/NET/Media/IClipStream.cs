/*
 * Describes a media clip read from the ISequentialStream assigned to Stream. It exposes the clip's
 * duration, its audio and video properties and, through GetFrame, a frame at a given position.
 * Audio and video each report a thread count and a settable active thread.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.Media
{
	public interface IClipStream : IDisposable
	{
		ISequentialStream Stream { get; set;  }

		double Duration { get; }

		String AudioFormat { get; }
		String AudioLanguage { get; }
		uint AudioBitsPerSample { get; }
		uint AudioChannels { get; }
		uint AudioBitRate { get; }
		uint AudioSampleRate { get; }
		uint AudioThreads { get; }
		uint AudioActThread { get; set; }

		String VideoFormat { get; }
		String VideoLanguage { get; }
		uint VideoBitRate { get; }
		SizeF FrameSize { get; }
		double FrameRate { get; }
		IBitmapData GetFrame(double pos);
		uint VideoThreads { get; }
		uint VideoActThread { get; set; }
	}
}
