/*
 * Wraps the native application, its settings and its factory. CApp holds the application pointer
 * as IApplicationAuth, plus two managed slots for the settings and factory wrappers.
 */
using System.Runtime.ExceptionServices;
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

namespace GARRIMEX.Interop{
	unsafe class CAppSettings:GARRIMEX.NET.IAppSettings {
		internal GARRIMEX.IAppSettings *m_pNObj;
		internal CAppSettings(GARRIMEX.IAppSettings *pAppSettings)
				{
				m_pNObj=pAppSettings;
				}
		}
	unsafe class CAppFactory:GARRIMEX.NET.IAppFactory {
		internal GARRIMEX.IAppFactory *m_pNObj;
		internal CAppFactory(GARRIMEX.IAppFactory *pAppFactory)
				{
				m_pNObj=pAppFactory;
				}
		}
	unsafe class CApp:GARRIMEX.NET.IApplication 
		{
		internal GARRIMEX.IApplicationAuth *m_pNObj;
		internal CAppSettings m_AppSettings;
		internal CAppFactory m_AppFactory;
		internal CApp(GARRIMEX.IApplication *pApp)
				{
				m_pNObj=null;
				m_AppSettings=null;
				m_AppFactory=null;

				// The IApplication pointer is cast to IApplicationAuth with no runtime check, and
				// the settings and factory slots are still null after construction.
				m_pNObj=(IApplicationAuth *)pApp;
				}
		}
}
