/*
 * Creates U3D scenes from an ISequentialStream and creates disposable views whose Scene property
 * holds an IScene.
 */
using System;
using System.Runtime.CompilerServices;
using GARRIMEX.NET.U3D;

namespace GARRIMEX.NET.Media3D
{
	public interface I3D
	{
		GARRIMEX.NET.U3D.IScene CreateU3DScene(ISequentialStream pStream);
		IView CreateView();
	}

	public interface IView : IDisposable
	{
		IScene Scene { get; set;  }
	}
}
