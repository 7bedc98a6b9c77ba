/*
 * Exposes a disposable set of named properties. Names are read by index below Count and types by
 * GetPropType. There are get and set pairs for strings, numbers, booleans, nested sets, streams
 * and binary strings, plus removal by name. Because nested sets come back as IRawProps, the same
 * calls work at every level.
 */
using System;
using System.Runtime.InteropServices;

using GARRIMEX.NET;
using GARRIMEX.NET.PDF;

namespace GARRIMEX.NET.PDF
{

	public interface IRawProps : IDisposable
	{
		uint Count { get; }
		string GetPropName(uint ind);
		raw_type GetPropType(string name);
		string GetString(string name);
		void SetString(string name, string val, [MarshalAs(UnmanagedType.U1)] bool bName);
		double GetNum(string name);
		void SetNum(string name, double val);
		[return: MarshalAs(UnmanagedType.U1)] bool GetBool(string name);
		void SetBool(string name, [MarshalAs(UnmanagedType.U1)] bool val);
		IRawProps GetSubProps(string name);
		void SetSubProps(string name, [MarshalAs(UnmanagedType.U1)] bool bDict);
		ISequentialStream GetStream(string name);
		void SetStream(string name, ISequentialStream pStream);
		void RemovePropW(string name);
		ISequentialStream GetBinString(string name);
		void SetBinString(string name, ISequentialStream pStream);
	}
}
