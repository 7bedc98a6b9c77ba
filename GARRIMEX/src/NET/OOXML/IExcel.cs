/*
 * Describes an Excel workbook as package info whose worksheets are reached by name or by index.
 * Each worksheet exposes import options as five one-byte Boolean switches. ActiveSheet is a uint,
 * the same type as the index GetSheet accepts.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.OOXML
{
	public interface IExcelImport
	{
		Boolean Import { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
		Boolean SplitSheet { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
		Boolean Gridlines { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
		Boolean Headings { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
		Boolean DownThenOver { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
	}

	public interface IExcelWorkbook : IPackageInfo
	{
		uint ActiveSheet { get; }
		uint Sheets { get; }

		IExcelWorksheet GetSheet(String name);
		IExcelWorksheet GetSheet(uint ind);
	}

	public interface IExcelWorksheet
	{
		IExcelImport ImportOptions { get; }
		String Name { get; }
	}
}
