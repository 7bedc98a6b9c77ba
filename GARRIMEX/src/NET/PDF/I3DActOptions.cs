/*
 * Groups activation settings for a 3D annotation. Two e3d_act_case values and two e3d_act_state
 * values cover activation and deactivation, alongside one-byte Boolean display switches.
 * GetWindowProps returns an IRawProps.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.PDF
{
	public interface I3DActOptions : IDisposable
	{
		e3d_act_case Activate { get; set;  }
		e3d_act_case Deactivate { get; set;  }
		e3d_act_state ActState { get; set;  }
		e3d_act_state DeactState { get; set;  }
		Boolean ShowWindowed { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
		IRawProps GetWindowProps();
		Boolean ShowTransparent { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
		Boolean ShowToolbar { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
		Boolean ShowExtUI { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set;  }
	}
}
