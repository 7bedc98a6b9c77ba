/*
 * Opens an OOXML package from a stream, reports its package_format and IPackageInfo, and loads it
 * into an ISimpleDocument with an ILoadStatus. SetPassword returns a one-byte Boolean.
 * IPackageInfo returns properties for each prop_part. IWordProcessing adds import options, as the
 * workbook type does.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using GARRIMEX.NET.Graphics;

namespace GARRIMEX.NET.OOXML
{
	public interface IPackage : IDisposable
	{
		package_format Format { get; }
		IPackageInfo Info { get; }

		void OpenStream(ISequentialStream pStream);
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean SetPassword(String sPassword);
		ISimpleDocument LoadDocument(ILoadStatus pStatus);
	}

	public interface IPackageInfo : IDisposable
	{
		IProperties GetProperties(prop_part part);
	}

	/// <summary>
	/// Properties are enumerated by index to get each name and prop_type, then read by name with
	/// the getter that matches that type. prop_type_group pairs with GetGroup, which returns a
	/// nested IProperties.
	/// </summary>
	public interface IProperties
	{
		uint Count { get; }

		String GetPropName(uint ind);
		prop_type GetPropType(uint ind);
		String GetText(String name);
		double GetNum(String name);
		DateTime GetDate(String name);
		[return: MarshalAs(UnmanagedType.U1)]
		Boolean GetBool(String name);
		IProperties GetGroup(String name);
	}

	public interface IWordImport
	{
		Boolean HiddenText { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
	}

	public interface IWordProcessing : IPackageInfo
	{
		IWordImport ImportOptions { get; }
	}

	/// <summary>
	/// Values 3 to 5 name the three document kinds; 0 to 2 name other outcomes.
	/// </summary>
	public enum package_format
	{
		package_format_not_opc = 0,
		package_format_not_ooxml = 1,
		package_format_enc_ooxml = 2,
		package_format_wordprocessing = 3,
		package_format_spreadsheet = 4,
		package_format_presentation = 5
	}
	public enum prop_part
	{
		prop_part_core = 1,
		prop_part_extended = 2,
		prop_part_custom = 3
	}
	/// <summary>
	/// prop_type_group = 10 sits apart from the scalar types 1 to 4.
	/// </summary>
	public enum prop_type
	{
		prop_type_text = 1,
		prop_type_num = 2,
		prop_type_date = 3,
		prop_type_bool = 4,
		prop_type_group = 10
	}
}
