/*
 * Read-only font description. Weight, Stretch and Italic are all uint, so Italic is a number
 * rather than a bool.
 */
using System;

namespace GARRIMEX.NET.XPS
{
	public interface IFont: IDisposable
	{
		string PostScriptName { get; }
		string FamilyName { get; } 
		uint Weight { get;  }
		uint Stretch { get; }
		uint Italic { get; }
	}
}
