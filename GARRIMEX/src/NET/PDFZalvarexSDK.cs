/*
 * Static entry points that find companion native libraries by rewriting the path of the running
 * assembly. EntryPoint, OCREntryPoint, XFAEntryPoint and JSEntryPoint each return their stored
 * static object when it is already set. Otherwise each one finds "pdf-zalvarex-net" in the
 * assembly path, splices in a new folder name and passes the path to the matching Ex method. A
 * path without that text, or with it at index 0, is reported as InvalidArgument.
 */
using System;
using System.Reflection;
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

namespace GARRIMEX.NET{
	public partial class PDFZalvarexSDK:IDisposable {
		#region Static members

		/// <summary>
		/// EntryPoint returns this directly once it is non-null.
		/// </summary>
		static IApplication m_pApplication=null;
		static NET.OCR.IOCRTools m_pOcr=null;
		static GARRIMEX.NET.XFA.IXFATools m_pXfa=null;
		static GARRIMEX.NET.JS.IJSTools m_pJs=null;
		static ModuleWrapper m_pBaseLibrary;
		static ModuleWrapper m_pOcrLibrary;
		static ModuleWrapper m_pXfaLibrary;
		static ModuleWrapper m_pJsLibrary;

		/// <summary>
		/// The private constructor leaves the static entry points as the only way in from outside
		/// the class.
		/// </summary>
		private PDFZalvarexSDK()
			{
			}

		/// <summary>
		/// Entrypoint into PDF Zalvarex SDK.
		/// This requires that the assembly is located under a 'pdf-zalvarex-netxx' folder.
		/// </summary>
		public static IApplication EntryPoint()
			{
			if (m_pApplication==null)
				{
				string assemblyLocation=Assembly.GetExecutingAssembly().Location;
				// The folder is located by name, so an install path without "pdf-zalvarex-net" in
				// it ends in InvalidArgument.
				int iPos=assemblyLocation.IndexOf("pdf-zalvarex-net");
				// A match at index 0 fails this test, so a location that starts with the folder
				// name is rejected too.
				if (iPos>0)
					{
					// The first 13 characters of the match are kept and "windesktop" is appended,
					// then the rest after 18 characters is added; for example
					// "C:\x\pdf-zalvarex-net40\a.dll" becomes "C:\x\pdf-zalvarexwindesktop\a.dll".
					string entryPointName=assemblyLocation.Substring(0,iPos+13)+"windesktop";
					// The 18 skipped characters cover "pdf-zalvarex-net" plus two more, so a
					// two-character suffix such as "40" is expected. The 13 kept characters end
					// with the dash after "zalvarex", which gives "pdf-zalvarex-windesktop".
					entryPointName+=assemblyLocation.Substring(iPos+18);

					return EntryPointEx(entryPointName);
					}
				else
					{
					System.Diagnostics.Debug.WriteLine("PDF Zalvarex (.NET) - wrong assembly name: "+assemblyLocation);
					Exception.ThrowException(ErrorCode.InvalidArgument);
					}
				}

			return m_pApplication;
			}

		public static NET.OCR.IOCRTools OCREntryPoint()
			{
			if (m_pOcr==null)
				{
				string pseudoAssemblyLocation=Assembly.GetExecutingAssembly().Location;
				int iPos=pseudoAssemblyLocation.IndexOf("pdf-zalvarex-net");
				if (iPos>0)
					{
					// Only "pdf-" is kept before "ocr", so "C:\x\pdf-zalvarex-net40\a.dll" maps to
					// "C:\x\pdf-ocr\a.dll".
					string assemblyLocation=pseudoAssemblyLocation.Substring(0,iPos+4)+"ocr";
					assemblyLocation+=pseudoAssemblyLocation.Substring(iPos+18);

					return OCREntryPointEx (assemblyLocation);
					}
				else
					{
					Exception.ThrowException(ErrorCode.InvalidArgument);
					}
				}

			return m_pOcr;
			}

		public static NET.XFA.IXFATools XFAEntryPoint()
			{
			if (m_pXfa==null)
				{
				string pseudoAssemblyLocation=Assembly.GetExecutingAssembly().Location;
				int iPos=pseudoAssemblyLocation.IndexOf("pdf-zalvarex-net");
				if (iPos>0)
					{
					// With the same input, "C:\x\pdf-zalvarex-net40\a.dll" maps to
					// "C:\x\pdf-zalvarex-xfa\a.dll".
					string assemblyLocation=pseudoAssemblyLocation.Substring(0,iPos+13)+"xfa";
					assemblyLocation+=pseudoAssemblyLocation.Substring(iPos+18);

					return XFAEntryPointEx (assemblyLocation);
					}
				else
					{
					Exception.ThrowException(ErrorCode.InvalidArgument);
					}
				}

			return m_pXfa;
			}

		public static NET.JS.IJSTools JSEntryPoint()
			{
			if (m_pJs==null)
				{
				string pseudoAssemblyLocation=Assembly.GetExecutingAssembly().Location;
				int iPos=pseudoAssemblyLocation.IndexOf("pdf-zalvarex-net");
				if (iPos>0)
					{
					// With the same input, the JS path is "C:\x\pdf-zalvarex-js\a.dll".
					string assemblyLocation=pseudoAssemblyLocation.Substring(0,iPos+13)+"js";
					assemblyLocation+=pseudoAssemblyLocation.Substring(iPos+18);

					return JSEntryPointEx (assemblyLocation);
					}
				else
					{
					Exception.ThrowException(ErrorCode.InvalidArgument);
					}
				}

			return m_pJs;
			}

		private static Object _lock= new Object(); 
		#endregion

		/// <summary>
		/// This body releases nothing, and the static objects above are left as they are.
		/// </summary>
		protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
			}

		public void Dispose()
			{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			}
		}
}
