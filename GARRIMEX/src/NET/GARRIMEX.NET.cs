using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using GARRIMEX.NET;
using GARRIMEX.NET.Graphics;
using GARRIMEX.NET.ZIP;

namespace GARRIMEX.NET
{
	/// <summary>
	/// Base for all managed colors. The byte t is the type code that the converters in TypeWrapper
	/// switch on: 1 to 4 are integer gray, RGB, RGBA and CMYK, and 33 to 36 are the float forms of
	/// the same models in the same order.
	/// </summary>
	public class sx_color
	{
		protected byte t;
		//
		// Summary:
		//     Initializes a new instance of the sx_color class.
		public sx_color()
		{
			// A base instance has type 0, which no converter handles, so ConvertToColor yields
			// null for it and ConvertColor writes nothing.
			t = 0;
		}
		/// <summary>
		/// Derived color classes pass their own type code here so that type() reports the layout
		/// the converters must use.
		/// </summary>
		protected sx_color(byte ct)
		{
			t = ct;
		}
		public byte type()
		{
			return t;
		}
	}
	public class Exception : System.Exception
	{
		protected ErrorCode m_errCode;
		//
		// Summary:
		//     Gets the last occurred error.
		//
		// Returns:
		//     Reports the last occurred error.
		public ErrorCode get_ErrorCode()
		{
			return m_errCode;
		}
		/// <summary>
		/// The native code is cast to the managed ErrorCode by numeric value, so both enums must
		/// keep identical numbering.
		/// </summary>
		public static void ThrowException(GARRIMEX.ErrorCode errCode)
		{
			throw new Exception((ErrorCode)errCode);
		}
		/// <summary>
		/// Stores the code that get_ErrorCode returns later.
		/// </summary>
		protected Exception(ErrorCode errCode)
		{
			m_errCode = errCode;
		}
		protected Exception()
		{
			// A parameterless exception reports ErrorNone.
			m_errCode = ErrorCode.ErrorNone;
		}
	}
}
// The internal wrappers below hold pointers to the native engine's C++ objects, like Interop/: they stay out of the build.
#if NATIVE_INTEROP
namespace GARRIMEX.Interop
{
	internal partial class CRefObject : IDisposable
	{
		internal unsafe IRefObject* m_pNObj;
		public unsafe IRefObject* NObj
		{
			get
			{
				return m_pNObj;
			}
		}
		internal unsafe CRefObject(IRefObject* pObj)
		{
			m_pNObj = pObj;
		}
		//
		// Summary:
		//     Removes the object's assosiation withe IRefObject object.
		private void Detach()
		{
			// Releases the native reference held by this wrapper.
			auf();
		}
		/// <summary>
		/// Both branches detach, so the native reference is released whether the call comes from
		/// Dispose or from a finalization path.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Detach();
			}
			else
			{
				Detach();
			}
		}
		//
		// Summary:
		//     Releases all resources used by this GARRIMEX.Interop.CRefObject.
		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization after the release keeps the native reference from being
			// released a second time.
			GC.SuppressFinalize(this);
			// Keeps this object reachable until Dispose has finished, so a finalizer cannot run
			// while Detach is still using the native pointer.
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Owns a module handle loaded with LoadLibraryW and releases it with FreeLibrary on Dispose.
	/// </summary>
	internal class ModuleWrapper : IDisposable
	{
		internal unsafe HINSTANCE__* m_hModule;
		internal unsafe ModuleWrapper(char* spath)
		{
			m_hModule = null;
			// LoadLibraryW returns null when loading fails, so m_hModule stays null and Detach
			// does nothing.
			m_hModule = Module1.LoadLibraryW(spath);
			GC.KeepAlive(this);
		}
		internal unsafe ModuleWrapper()
		{
			m_hModule = null;
		}
		private unsafe void Detach()
		{
			HINSTANCE__* hModule = m_hModule;
			// The null check covers both a failed load and an instance made with the parameterless
			// constructor.
			if (hModule != null)
			{
				Module1.FreeLibrary(hModule);
			}
			GC.KeepAlive(this);
		}
		internal unsafe HINSTANCE__* get_Module()
		{
			return m_hModule;
		}
		/// <summary>
		/// The module is freed only on an explicit Dispose; the false path leaves the handle
		/// loaded.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Detach();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	internal class TypeWrapper
	{
		/// <summary>
		/// The native time is eight 16-bit fields at offsets 0 to 14: year, month, day of week,
		/// day, hour, minute, second and millisecond.
		/// </summary>
		internal static unsafe void ConvertTime(DateTime source, sx_time* dest)
		{
			*(short*)dest = (short)source.Year;
			*(short*)((byte*)dest + 2) = (short)source.Month;
			*(short*)((byte*)dest + 4) = (short)source.DayOfWeek;
			*(short*)((byte*)dest + 6) = (short)source.Day;
			*(short*)((byte*)dest + 8) = (short)source.Hour;
			*(short*)((byte*)dest + 10) = (short)source.Minute;
			*(short*)((byte*)dest + 12) = (short)source.Second;
			*(short*)((byte*)dest + 14) = (short)source.Millisecond;
		}
		/// <summary>
		/// Day of week at offset 4 is not read because DateTime derives it from the date. Fields
		/// out of range, such as month 13, make the DateTime constructor throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static unsafe void ConvertTime(sx_time* source, ref DateTime dest)
		{
			ushort year = *(ushort*)source;
			DateTime d;
			// A year of 0 marks an empty time and maps to DateTime with 0 ticks, which is
			// 0001-01-01 00:00:00.
			if (year != 0)
			{
				DateTime val = new DateTime(year, *(ushort*)((byte*)source + 2), *(ushort*)((byte*)source + 6), *(ushort*)((byte*)source + 8), *(ushort*)((byte*)source + 10), *(ushort*)((byte*)source + 12), *(ushort*)((byte*)source + 14));
				dest = val;
			}
			else
			{
				d = new DateTime(0L);
				dest = d;
			}
		}
		/// <summary>
		/// Native points hold two doubles, X at 0 and Y at 8. The managed float widens exactly on
		/// the way in but is narrowed to float on the way back.
		/// </summary>
		internal static unsafe void ConvertPoint(PointF source, sx_point* dest)
		{
			*(double*)dest = source.X;
			*(double*)((byte*)dest + 8) = source.Y;
		}
		internal static unsafe void ConvertPoint(sx_point* source, ref PointF dest)
		{
			PointF val = new PointF((float)*(double*)source, (float)*(double*)((byte*)source + 8));
			dest = val;
		}
		/// <summary>
		/// Rectangle layout is four doubles: x, y, width and height at offsets 0, 8, 16 and 24.
		/// </summary>
		internal static unsafe void ConvertRectangle(RectangleF source, sx_rect* dest)
		{
			*(double*)dest = source.X;
			*(double*)((byte*)dest + 8) = source.Y;
			*(double*)((byte*)dest + 16) = source.Width;
			*(double*)((byte*)dest + 24) = source.Height;
		}
		internal static unsafe void ConvertRectangle(sx_rect* source, ref RectangleF dest)
		{
			RectangleF val = new RectangleF((float)*(double*)source, (float)*(double*)((byte*)source + 8), (float)*(double*)((byte*)source + 16), (float)*(double*)((byte*)source + 24));
			dest = val;
		}
		/// <summary>
		/// Margin order in native memory is left, top, right and bottom.
		/// </summary>
		internal static unsafe void ConvertMarg(GARRIMEX.NET.sx_marg source, sx_marg* dest)
		{
			*(double*)dest = source.left;
			*(double*)((byte*)dest + 8) = source.top;
			*(double*)((byte*)dest + 16) = source.right;
			*(double*)((byte*)dest + 24) = source.bottom;
		}
		/// <summary>
		/// A quad is four points stored as eight doubles in p1 to p4 order, with X before Y, at
		/// offsets 0 to 56.
		/// </summary>
		internal static unsafe void ConvertQuad(GARRIMEX.NET.sx_quad source, sx_quad* dest)
		{
			PointF p1 = source.p1;
			*(double*)dest = p1.X;
			*(double*)((byte*)dest + 8) = p1.Y;
			PointF p2 = source.p2;
			*(double*)((byte*)dest + 16) = p2.X;
			*(double*)((byte*)dest + 24) = p2.Y;
			PointF p3 = source.p3;
			*(double*)((byte*)dest + 32) = p3.X;
			*(double*)((byte*)dest + 40) = p3.Y;
			PointF p4 = source.p4;
			*(double*)((byte*)dest + 48) = p4.X;
			*(double*)((byte*)dest + 56) = p4.Y;
		}
		/// <summary>
		/// Six doubles in the order m11, m12, m21, m22, dx, dy.
		/// </summary>
		internal static unsafe void ConvertMatrix(GARRIMEX.NET.sx_matrix source, sx_matrix* dest)
		{
			*(double*)dest = source.m11;
			*(double*)((byte*)dest + 8) = source.m12;
			*(double*)((byte*)dest + 16) = source.m21;
			*(double*)((byte*)dest + 24) = source.m22;
			*(double*)((byte*)dest + 32) = source.dx;
			*(double*)((byte*)dest + 40) = source.dy;
		}
		/// <summary>
		/// Twelve doubles: the nine 3x3 entries row by row, then dx, dy and dz at offsets 72 to 88.
		/// </summary>
		internal static unsafe void Convert3DMatrix(GARRIMEX.NET.sx_3d_matrix source, sx_3d_matrix* dest)
		{
			*(double*)dest = source.m11;
			*(double*)((byte*)dest + 8) = source.m12;
			*(double*)((byte*)dest + 16) = source.m13;
			*(double*)((byte*)dest + 24) = source.m21;
			*(double*)((byte*)dest + 32) = source.m22;
			*(double*)((byte*)dest + 40) = source.m23;
			*(double*)((byte*)dest + 48) = source.m31;
			*(double*)((byte*)dest + 56) = source.m32;
			*(double*)((byte*)dest + 64) = source.m33;
			*(double*)((byte*)dest + 72) = source.dx;
			*(double*)((byte*)dest + 80) = source.dy;
			*(double*)((byte*)dest + 88) = source.dz;
		}
		/// <summary>
		/// Byte 0 of the native color is its type code. Integer channels are single bytes from
		/// offset 1, and float channels are packed 4-byte floats at offsets 1, 5, 9 and 13 with no
		/// alignment padding. This method writes the channels only and leaves byte 0 as it is.
		/// </summary>
		internal static unsafe void ConvertColor(GARRIMEX.NET.sx_color source, sx_color* dest)
		{
			// The cast in each case must match the runtime class, or it throws
			// InvalidCastException. Unknown type codes write nothing.
			switch (source.type())
			{
				case 1:
				{
					GARRIMEX.NET.sx_color_i_g gray = (GARRIMEX.NET.sx_color_i_g)source;
					*((byte*)dest + 1) = gray.g;
					break;
				}
				case 2:
				{
					GARRIMEX.NET.sx_color_i_rgb rgb = (GARRIMEX.NET.sx_color_i_rgb)source;
					*((byte*)dest + 1) = rgb.r;
					*((byte*)dest + 2) = rgb.g;
					*((byte*)dest + 3) = rgb.b;
					break;
				}
				case 3:
				{
					GARRIMEX.NET.sx_color_i_rgba rgba = (GARRIMEX.NET.sx_color_i_rgba)source;
					*((byte*)dest + 1) = rgba.r;
					*((byte*)dest + 2) = rgba.g;
					*((byte*)dest + 3) = rgba.b;
					*((byte*)dest + 4) = rgba.a;
					break;
				}
				case 4:
				{
					GARRIMEX.NET.sx_color_i_cmyk cmyk = (GARRIMEX.NET.sx_color_i_cmyk)source;
					*((byte*)dest + 1) = cmyk.c;
					*((byte*)dest + 2) = cmyk.m;
					*((byte*)dest + 3) = cmyk.y;
					*((byte*)dest + 4) = cmyk.k;
					break;
				}
				case 33:
				{
					GARRIMEX.NET.sx_color_f_g gray = (GARRIMEX.NET.sx_color_f_g)source;
					*(float*)((byte*)dest + 1) = gray.g;
					break;
				}
				case 34:
				{
					GARRIMEX.NET.sx_color_f_rgb rgb = (GARRIMEX.NET.sx_color_f_rgb)source;
					*(float*)((byte*)dest + 1) = rgb.r;
					*(float*)((byte*)dest + 5) = rgb.g;
					*(float*)((byte*)dest + 9) = rgb.b;
					break;
				}
				case 35:
				{
					GARRIMEX.NET.sx_color_f_rgba rgba = (GARRIMEX.NET.sx_color_f_rgba)source;
					*(float*)((byte*)dest + 1) = rgba.r;
					*(float*)((byte*)dest + 5) = rgba.g;
					*(float*)((byte*)dest + 9) = rgba.b;
					*(float*)((byte*)dest + 13) = rgba.a;
					break;
				}
				case 36:
				{
					GARRIMEX.NET.sx_color_f_cmyk cmyk = (GARRIMEX.NET.sx_color_f_cmyk)source;
					*(float*)((byte*)dest + 1) = cmyk.c;
					*(float*)((byte*)dest + 5) = cmyk.m;
					*(float*)((byte*)dest + 9) = cmyk.y;
					*(float*)((byte*)dest + 13) = cmyk.k;
					break;
				}
			}
		}
		/// <summary>
		/// dest must already be an instance of the class that matches the native type code, because
		/// the cast throws otherwise. Its fields are filled in place, and an unknown code leaves it
		/// untouched.
		/// </summary>
		internal static unsafe void ConvertColor(sx_color* source, ref GARRIMEX.NET.sx_color dest)
		{
			switch (*(byte*)source)
			{
				case 1:
					((GARRIMEX.NET.sx_color_i_g)dest).g = *((byte*)source + 1);
					break;
				case 2:
				{
					GARRIMEX.NET.sx_color_i_rgb rgb = (GARRIMEX.NET.sx_color_i_rgb)dest;
					rgb.r = *((byte*)source + 1);
					rgb.g = *((byte*)source + 2);
					rgb.b = *((byte*)source + 3);
					break;
				}
				case 3:
				{
					GARRIMEX.NET.sx_color_i_rgba rgba = (GARRIMEX.NET.sx_color_i_rgba)dest;
					rgba.r = *((byte*)source + 1);
					rgba.g = *((byte*)source + 2);
					rgba.b = *((byte*)source + 3);
					rgba.a = *((byte*)source + 4);
					break;
				}
				case 4:
				{
					GARRIMEX.NET.sx_color_i_cmyk cmyk = (GARRIMEX.NET.sx_color_i_cmyk)dest;
					cmyk.c = *((byte*)source + 1);
					cmyk.m = *((byte*)source + 2);
					cmyk.y = *((byte*)source + 3);
					cmyk.k = *((byte*)source + 4);
					break;
				}
				case 33:
					((GARRIMEX.NET.sx_color_f_g)dest).g = *(float*)((byte*)source + 1);
					break;
				case 34:
				{
					GARRIMEX.NET.sx_color_f_rgb rgb = (GARRIMEX.NET.sx_color_f_rgb)dest;
					rgb.r = *(float*)((byte*)source + 1);
					rgb.g = *(float*)((byte*)source + 5);
					rgb.b = *(float*)((byte*)source + 9);
					break;
				}
				case 35:
				{
					GARRIMEX.NET.sx_color_f_rgba rgba = (GARRIMEX.NET.sx_color_f_rgba)dest;
					rgba.r = *(float*)((byte*)source + 1);
					rgba.g = *(float*)((byte*)source + 5);
					rgba.b = *(float*)((byte*)source + 9);
					rgba.a = *(float*)((byte*)source + 13);
					break;
				}
				case 36:
				{
					GARRIMEX.NET.sx_color_f_cmyk cmyk = (GARRIMEX.NET.sx_color_f_cmyk)dest;
					cmyk.c = *(float*)((byte*)source + 1);
					cmyk.m = *(float*)((byte*)source + 5);
					cmyk.y = *(float*)((byte*)source + 9);
					cmyk.k = *(float*)((byte*)source + 13);
					break;
				}
			}
		}
		/// <summary>
		/// Writes integer channels as floats in the range 0 to 1 at the float offsets. For example,
		/// 128 becomes 128/255, about 0.502. Float source types and type 0 write nothing.
		/// </summary>
		internal static unsafe void ConvertFloatColor(GARRIMEX.NET.sx_color source, sx_color* dest)
		{
			switch (source.type())
			{
				case 1:
				{
					GARRIMEX.NET.sx_color_i_g gray = (GARRIMEX.NET.sx_color_i_g)source;
					*(float*)((byte*)dest + 1) = (float)(gray.g / 255.0);
					break;
				}
				case 2:
				{
					GARRIMEX.NET.sx_color_i_rgb rgb = (GARRIMEX.NET.sx_color_i_rgb)source;
					*(float*)((byte*)dest + 1) = (float)(rgb.r / 255.0);
					*(float*)((byte*)dest + 5) = (float)(rgb.g / 255.0);
					*(float*)((byte*)dest + 9) = (float)(rgb.b / 255.0);
					break;
				}
				case 3:
				{
					GARRIMEX.NET.sx_color_i_rgba rgba = (GARRIMEX.NET.sx_color_i_rgba)source;
					*(float*)((byte*)dest + 1) = (float)(rgba.r / 255.0);
					*(float*)((byte*)dest + 5) = (float)(rgba.g / 255.0);
					*(float*)((byte*)dest + 9) = (float)(rgba.b / 255.0);
					*(float*)((byte*)dest + 13) = (float)(rgba.a / 255.0);
					break;
				}
				case 4:
				{
					GARRIMEX.NET.sx_color_i_cmyk cmyk = (GARRIMEX.NET.sx_color_i_cmyk)source;
					*(float*)((byte*)dest + 1) = (float)(cmyk.c / 255.0);
					*(float*)((byte*)dest + 5) = (float)(cmyk.m / 255.0);
					*(float*)((byte*)dest + 9) = (float)(cmyk.y / 255.0);
					*(float*)((byte*)dest + 13) = (float)(cmyk.k / 255.0);
					break;
				}
			}
		}
		/// <summary>
		/// Always returns an integer color. Float native colors are turned into bytes with ToByte,
		/// and a native type code outside the eight known ones yields null.
		/// </summary>
		internal static unsafe GARRIMEX.NET.sx_color ConvertToColor(sx_color* nColor)
		{
			switch (*(byte*)nColor)
			{
				case 1:
				{
					GARRIMEX.NET.sx_color_i_g gray = new GARRIMEX.NET.sx_color_i_g();
					GARRIMEX.NET.sx_color color = gray;
					ConvertColor(nColor, ref color);
					return gray;
				}
				case 2:
				{
					GARRIMEX.NET.sx_color_i_rgb rgb = new GARRIMEX.NET.sx_color_i_rgb();
					GARRIMEX.NET.sx_color color = rgb;
					ConvertColor(nColor, ref color);
					return rgb;
				}
				case 3:
				{
					GARRIMEX.NET.sx_color_i_rgba rgba = new GARRIMEX.NET.sx_color_i_rgba();
					GARRIMEX.NET.sx_color color = rgba;
					ConvertColor(nColor, ref color);
					return rgba;
				}
				case 4:
				{
					GARRIMEX.NET.sx_color_i_cmyk cmyk = new GARRIMEX.NET.sx_color_i_cmyk();
					GARRIMEX.NET.sx_color color = cmyk;
					ConvertColor(nColor, ref color);
					return cmyk;
				}
				case 33:
				{
					GARRIMEX.NET.sx_color_i_g gray = new GARRIMEX.NET.sx_color_i_g();
					gray.g = ToByte(*(float*)((byte*)nColor + 1));
					return gray;
				}
				case 34:
				{
					GARRIMEX.NET.sx_color_i_rgb rgb = new GARRIMEX.NET.sx_color_i_rgb();
					rgb.r = ToByte(*(float*)((byte*)nColor + 1));
					rgb.g = ToByte(*(float*)((byte*)nColor + 5));
					rgb.b = ToByte(*(float*)((byte*)nColor + 9));
					return rgb;
				}
				case 35:
				{
					GARRIMEX.NET.sx_color_i_rgba rgba = new GARRIMEX.NET.sx_color_i_rgba();
					rgba.r = ToByte(*(float*)((byte*)nColor + 1));
					rgba.g = ToByte(*(float*)((byte*)nColor + 5));
					rgba.b = ToByte(*(float*)((byte*)nColor + 9));
					rgba.a = ToByte(*(float*)((byte*)nColor + 13));
					return rgba;
				}
				case 36:
				{
					GARRIMEX.NET.sx_color_i_cmyk cmyk = new GARRIMEX.NET.sx_color_i_cmyk();
					cmyk.c = ToByte(*(float*)((byte*)nColor + 1));
					cmyk.m = ToByte(*(float*)((byte*)nColor + 5));
					cmyk.y = ToByte(*(float*)((byte*)nColor + 9));
					cmyk.k = ToByte(*(float*)((byte*)nColor + 13));
					return cmyk;
				}
				default:
					return null;
			}
		}
		internal unsafe static float ToFloat(byte b)
		{
			return (float)((double)(uint)b / 255.0);
		}
		/// <summary>
		/// Values above 1 clamp to 255 and values below 0 clamp to 0. Values in between are scaled
		/// by 255 and truncated, so 1.0 gives 255, 0.5 gives 127 and 0.999 gives 254.
		/// </summary>
		internal unsafe static byte ToByte(float f)
		{
			if (f > 1f)
			{
				return byte.MaxValue;
			}
			if (f < 0f)
			{
				return 0;
			}
			return (byte)((ulong)(f * 255.0) & 0xFF);
		}
		/// <summary>
		/// Maps an integer type code to its float counterpart by adding 32, so 1 becomes 33 and 4
		/// becomes 36. Float codes and 0 are returned as they are, and any other code gives 0.
		/// </summary>
		internal unsafe static byte ToFloatColorType(byte t)
		{
			switch (t)
			{
				default:
					switch ((int)t)
					{
						default:
							return 0;
						case 1:
							return 33;
						case 2:
							return 34;
						case 3:
							return 35;
						case 4:
							return 36;
					}
				case 33:
				case 34:
				case 35:
				case 36:
				case 0:
					return t;
			}
		}
		/// <summary>
		/// Width at offset 0 and height at offset 8, both as doubles.
		/// </summary>
		internal static unsafe void ConvertSize(SizeF source, sx_size* dest)
		{
			*(double*)dest = source.Width;
			*(double*)((byte*)dest + 8) = source.Height;
		}
		internal static unsafe void ConvertSize(sx_size* source, ref SizeF dest)
		{
			SizeF val = new SizeF((float)*(double*)source, (float)*(double*)((byte*)source + 8));
			dest = val;
		}
		/// <summary>
		/// A native text block is three 32-bit ints: state, start and length.
		/// </summary>
		internal static unsafe void ConvertTextBlock(GARRIMEX.NET.text_block source, text_block* dest)
		{
			*(int*)dest = (int)source.state;
			*(int*)((byte*)dest + 4) = (int)source.start;
			*(int*)((byte*)dest + 8) = (int)source.len;
		}
		internal static unsafe void ConvertTextBlock(text_block* source, ref GARRIMEX.NET.text_block dest)
		{
			dest.state = (GARRIMEX.NET.text_comp)(*(int*)source);
			// Start and length are reinterpreted from signed ints, so a native -1 reads back as
			// 4294967295.
			dest.start = (uint)(*(int*)((byte*)source + 4));
			dest.len = (uint)(*(int*)((byte*)source + 8));
		}
	}
	/// <summary>
	/// Integer point with the same two-int field layout as a Win32 POINT. It converts implicitly to
	/// and from System.Drawing.Point without loss.
	/// </summary>
	internal struct POINT
	{
		public int X;
		public int Y;
		public POINT(Point pt)
		{
			X = pt.X;
			Y = pt.Y;
		}
		public POINT(int x, int y)
		{
			X = x;
			Y = y;
		}
		public static implicit operator Point(POINT p)
		{
			Point result = new Point(p.X, p.Y);
			return result;
		}
		public static implicit operator POINT(Point p)
		{
			int y = p.Y;
			POINT result = default(POINT);
			result.X = p.X;
			result.Y = y;
			return result;
		}
	}
	internal partial class CSequentialStream : GARRIMEX.NET.ISequentialStream
	{
		internal unsafe ISequentialStream* m_pNObj;
		//
		// Summary:
		//     Removes the object's assosiation withe ISequentialStream object.
		private void Detach()
		{
			auj();
		}
		internal unsafe CSequentialStream(ISequentialStream* pSequentialStream)
		{
			m_pNObj = pSequentialStream;
		}
		/// <summary>
		/// As in CRefObject, both paths detach so the native stream is always released.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Detach();
			}
			else
			{
				Detach();
			}
		}
		//
		// Summary:
		//     Releases all resources used by this GARRIMEX.Interop.CSequentialStream.
		public void Dispose()
		{
			// KeepAlive keeps the wrapper reachable until the native release has completed.
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	internal partial class CCryptoKey : GARRIMEX.NET.ICryptoKey
	{
		internal unsafe ICryptoKey* m_pNObj;
		//
		// Summary:
		//     Removes the object's assosiation withe ICryptoKey object.
		private void Detach()
		{
			aul();
		}
		internal unsafe CCryptoKey(ICryptoKey* pSequentialStream)
		{
			m_pNObj = pSequentialStream;
		}
		/// <summary>
		/// Both paths release the native key.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Detach();
			}
			else
			{
				Detach();
			}
		}
		//
		// Summary:
		//     Releases all resources used by this GARRIMEX.Interop.CCryptoKey.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	internal partial class CCryptoCert : GARRIMEX.NET.ICryptoCert
	{
		internal unsafe ICryptoCert* m_pNObj;
		//
		// Summary:
		//     Removes the object's assosiation withe ICryptoCert object.
		private void Detach()
		{
			aun();
		}
		internal unsafe CCryptoCert(ICryptoCert* pSequentialStream)
		{
			m_pNObj = pSequentialStream;
		}
		/// <summary>
		/// Both paths release the native certificate.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Detach();
			}
			else
			{
				Detach();
			}
		}
		//
		// Summary:
		//     Releases all resources used by this GARRIMEX.Interop.CCryptoCert.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Holds the native pointer without releasing it, so the native object's lifetime is managed
	/// elsewhere.
	/// </summary>
	internal class CSignatureProvider : GARRIMEX.NET.ISignatureProvider
	{
		internal unsafe ISignatureProvider* m_pNObj;
		internal unsafe CSignatureProvider(ISignatureProvider* pSignatureProvider)
		{
			m_pNObj = pSignatureProvider;
		}
	}
	internal class CTimeStampProvider : GARRIMEX.NET.ITimeStampProvider
	{
		internal unsafe ITimeStampProvider* m_pNObj;
		internal unsafe CTimeStampProvider(ITimeStampProvider* pTimeStampProvider)
		{
			m_pNObj = pTimeStampProvider;
		}
	}
	internal class CTrustedIdentities : GARRIMEX.NET.ITrustedIdentities
	{
		internal unsafe ITrustedIdentities* m_pNObj;
		internal unsafe CTrustedIdentities(ITrustedIdentities* pTrustedIdentities)
		{
			m_pNObj = pTrustedIdentities;
		}
	}
	internal partial class CPasswordVerifier : GARRIMEX.NET.IPasswordVerifier
	{
		internal unsafe IPasswordVerifier* m_pNObj;
		//
		// Summary:
		//     Removes the object's assosiation withe IPasswordVerifier object.
		private void Detach()
		{
			aup();
		}
		internal unsafe CPasswordVerifier(IPasswordVerifier* pPasswordVerifier)
		{
			m_pNObj = pPasswordVerifier;
		}
		/// <summary>
		/// Both paths release the native verifier.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Detach();
			}
			else
			{
				Detach();
			}
		}
		//
		// Summary:
		//     Releases all resources used by this GARRIMEX.Interop.CPasswordVerifier.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	internal class CLoadProvider : GARRIMEX.NET.ILoadProvider
	{
		internal unsafe ILoadProvider* m_pNObj;
		internal unsafe CLoadProvider(ILoadProvider* pNObj)
		{
			m_pNObj = pNObj;
		}
	}
}
namespace GARRIMEX.Interop.ZIP
{
	/// <summary>
	/// Holds the native stream pointer without releasing it.
	/// </summary>
	internal class CStream : GARRIMEX.NET.ZIP.IStream
	{
		internal unsafe GARRIMEX.ZIP.IStream* m_pNObj;
		internal unsafe CStream(GARRIMEX.ZIP.IStream* pStream)
		{
			m_pNObj = pStream;
		}
	}
	internal class CFolder : GARRIMEX.NET.ZIP.IFolder
	{
		internal unsafe GARRIMEX.ZIP.IFolder* m_pNObj;
		internal unsafe CFolder(GARRIMEX.ZIP.IFolder* pFolder)
		{
			m_pNObj = pFolder;
		}
	}
	internal partial class CPackage : GARRIMEX.NET.ZIP.IPackage
	{
		internal unsafe GARRIMEX.ZIP.IPackage* m_pNObj;
		//
		// Summary:
		//     Removes the object's assosiation withe GARRIMEX.ZIP.IPackage object.
		private void Detach()
		{
			aur();
		}
		internal unsafe CPackage(GARRIMEX.ZIP.IPackage* pPackage)
		{
			m_pNObj = pPackage;
		}
		/// <summary>
		/// Both paths release the native package.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Detach();
			}
			else
			{
				Detach();
			}
		}
		//
		// Summary:
		//     Releases all resources used by this GARRIMEX.Interop.ZIP.CPackage.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
namespace GARRIMEX.Interop.Graphics
{
	internal class CPaletteData : GARRIMEX.NET.Graphics.IPaletteData
	{
		internal unsafe GARRIMEX.Graphics.IPaletteData* m_pNObj;
		internal unsafe CPaletteData(GARRIMEX.Graphics.IPaletteData* pPaletteData)
		{
			m_pNObj = pPaletteData;
		}
	}
	internal partial class CBitmapData : GARRIMEX.NET.Graphics.IBitmapData
	{
		internal unsafe GARRIMEX.Graphics.IBitmapData* m_pNObj;
		//
		// Summary:
		//     Removes the object's assosiation withe IBitmapData object.
		private void Detach()
		{
			aut();
		}
		internal unsafe CBitmapData(GARRIMEX.Graphics.IBitmapData* pBitmapData)
		{
			m_pNObj = pBitmapData;
		}
		/// <summary>
		/// Both paths release the native bitmap data.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Detach();
			}
			else
			{
				Detach();
			}
		}
		//
		// Summary:
		//     Releases all resources used by this GARRIMEX.Interop.Graphics.CBitmapData.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	internal class CColor : GARRIMEX.NET.Graphics.IColor
	{
		internal unsafe GARRIMEX.Graphics.IColor* m_pNObj;
		internal unsafe CColor(GARRIMEX.Graphics.IColor* pColor)
		{
			m_pNObj = pColor;
		}
	}
	internal class CMatrix : GARRIMEX.NET.Graphics.IMatrix
	{
		internal unsafe GARRIMEX.Graphics.IMatrix* m_pNObj;
		internal unsafe CMatrix(GARRIMEX.Graphics.IMatrix* pMatrix)
		{
			m_pNObj = pMatrix;
		}
	}
	internal partial class CRegion : GARRIMEX.NET.Graphics.IRegion
	{
		internal unsafe GARRIMEX.Graphics.IRegion* m_pNObj;
		//
		// Summary:
		//     Removes the object's assosiation withe IRegion object.
		private void Detach()
		{
			auv();
		}
		internal unsafe CRegion(GARRIMEX.Graphics.IRegion* pRegion)
		{
			m_pNObj = pRegion;
		}
		/// <summary>
		/// Both paths release the native region.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Detach();
			}
			else
			{
				Detach();
			}
		}
		//
		// Summary:
		//     Releases all resources used by this GARRIMEX.Interop.Graphics.CRegion.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	internal class CPointsArray : GARRIMEX.NET.Graphics.IPointsArray
	{
		internal unsafe GARRIMEX.Graphics.IPointsArray* m_pNObj;
		internal unsafe CPointsArray(GARRIMEX.Graphics.IPointsArray* pPointsArray)
		{
			m_pNObj = pPointsArray;
		}
	}
}
#endif
