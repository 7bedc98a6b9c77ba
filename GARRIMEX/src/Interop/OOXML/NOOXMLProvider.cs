/*
 * Office Open XML wrappers: the properties, package info, package, Word and Excel imports,
 * worksheet and CPPointSection each keep a native pointer. The package info and package implement
 * disposal through InternalDispose. The package info also has a factory that maps a null native
 * pointer to a null wrapper.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using GARRIMEX;
using GARRIMEX.NET.PDF;
using GARRIMEX.NET.XPS;
using GARRIMEX.NET.OOXML;
using GARRIMEX.Interop.PDF;
using GARRIMEX.Interop.Layout;
using GARRIMEX.Interop.XPS;
using GARRIMEX.Interop.OOXML;
using GARRIMEX.Interop.NAV;
using GARRIMEX.Interop.Media;
using GARRIMEX.Interop.XFA;
using GARRIMEX.Interop.JS;

#pragma warning disable 1591

namespace GARRIMEX.Interop.OOXML{
	unsafe class CProperties:GARRIMEX.NET.OOXML.IProperties {
		internal GARRIMEX.OOXML.IProperties *m_pNObj;
		internal CProperties(GARRIMEX.OOXML.IProperties *pNObj)
				{
				m_pNObj=pNObj;
				}
			}
	unsafe partial class CPackageInfo : GARRIMEX.NET.OOXML.IPackageInfo
		{
		internal GARRIMEX.OOXML.IPackageInfo *m_pNObj;
		/// <summary>
		/// Each non-null call builds a new wrapper, so two calls with the same pointer give two
		/// distinct objects over one native object. A null pointer yields null rather than a
		/// wrapper around null.
		/// </summary>
		internal static GARRIMEX.NET.OOXML.IPackageInfo GetPackageInfoByType(GARRIMEX.OOXML.IPackageInfo *pPackageInfo)
			{
			if(pPackageInfo!=null)
				{
				return new CPackageInfo(pPackageInfo);
				}
			return null;
			}

		/// <summary>
		/// Unlike the factory above, the constructor does not test for null.
		/// </summary>
		internal CPackageInfo(GARRIMEX.OOXML.IPackageInfo *pNObj)
				{
				m_pNObj=pNObj;
				}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
				{
				// InternalDispose runs whether the flag is true or false.
				if (disposing)
					{
					InternalDispose ();
					}
				else
					{
					InternalDispose ();
					}
				}

		public  void Dispose()
				{
				Dispose(true);
				System.GC.SuppressFinalize(this);
				// KeepAlive keeps the wrapper reachable until disposal finishes.
				GC.KeepAlive(this);
				}
		}
	unsafe partial class CPackage : NET.OOXML.IPackage
		{
		internal GARRIMEX.OOXML.IPackage *m_pNObj;
		internal CPackage(GARRIMEX.OOXML.IPackage *pNObj)
				{
				m_pNObj=pNObj;
				}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
				{
				if (disposing)
					{
					InternalDispose ();
					}
				else
					{
					InternalDispose ();
					}
				}

		public  void Dispose()
				{
				Dispose(true);
				System.GC.SuppressFinalize(this);
				// KeepAlive keeps the package wrapper reachable until Dispose(true) and
				// SuppressFinalize return.
				GC.KeepAlive(this);
				}
		}
	unsafe class CWordImport:GARRIMEX.NET.OOXML.IWordImport {
		internal GARRIMEX.OOXML.IWordImport *m_pNObj;
		internal CWordImport(GARRIMEX.OOXML.IWordImport *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
	unsafe class CExcelImport:GARRIMEX.NET.OOXML.IExcelImport {
		internal GARRIMEX.OOXML.IExcelImport *m_pNObj;
		internal CExcelImport(GARRIMEX.OOXML.IExcelImport *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
	unsafe class CExcelWorksheet:GARRIMEX.NET.OOXML.IExcelWorksheet {
		internal GARRIMEX.OOXML.IExcelWorksheet *m_pNObj;
		internal CExcelWorksheet(GARRIMEX.OOXML.IExcelWorksheet *pNObj)
				{
				m_pNObj=pNObj;
				}
		}
	unsafe class CPPointSection:GARRIMEX.NET.OOXML.IPPointSection {
		internal GARRIMEX.OOXML.IPPointSection *m_pNObj;
		/// <summary>
		/// Stores the section pointer as given; this wrapper has no disposal.
		/// </summary>
		internal CPPointSection(GARRIMEX.OOXML.IPPointSection *pNObj)
				{
				m_pNObj=pNObj;
				}
}
}
