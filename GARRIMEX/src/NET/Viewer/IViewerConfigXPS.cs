/*
 * Declares the XPS part of the viewer configuration, which IViewerConfig returns from its XPS
 * property; it holds one read-write unsigned value, AnnotsVisible.
 */
namespace GARRIMEX.NET.Viewer{
	using System;

	using GARRIMEX.NET.Graphics;
	using GARRIMEX.NET.XPS;
	using System.Security.Permissions;

	/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigXPS"]/*' />
	public interface IViewerConfigXPS {
		/// <include file='XMLDocs.xml' path='Membros/Type[@name="IViewerConfigXPS"]/Property[@name="AnnotsVisible"]/static' />
		uint AnnotsVisible {
			get;
			set;
		}
	}

}
