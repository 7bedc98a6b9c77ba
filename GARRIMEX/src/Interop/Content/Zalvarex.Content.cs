/*
 * Managed counterparts of native content interfaces: figures, shapes, arrow heads, margins,
 * character styles, border lines, text blocks, and table and grid parts. Each class keeps the
 * native pointer passed to its constructor in m_pNObj and implements the managed interface of the
 * same name. CMargins, CCharStyle and CBorderLine are also disposable: Dispose() calls
 * Dispose(true), which runs that class's release routine, and then suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace GARRIMEX.Interop.Content;

internal class CFigure : GARRIMEX.NET.Content.IFigure
{
	/// <summary>
	/// Raw native pointer stored exactly as given; nothing in these wrappers checks it for null.
	/// </summary>
	internal unsafe GARRIMEX.Content.IFigure* m_pNObj;

	internal unsafe CFigure(GARRIMEX.Content.IFigure* pFigure)
	{
		m_pNObj = pFigure;
	}
}
internal class CShapeObject : GARRIMEX.NET.Content.IShapeObject
{
	internal unsafe GARRIMEX.Content.IShapeObject* m_pNObj;

	internal unsafe CShapeObject(GARRIMEX.Content.IShapeObject* pNObj)
	{
		m_pNObj = pNObj;
	}
}
internal class CArrowHead : GARRIMEX.NET.Content.IArrowHead
{
	internal unsafe GARRIMEX.Content.IArrowHead* m_pNObj;

	internal unsafe CArrowHead(GARRIMEX.Content.IArrowHead* pNObj)
	{
		m_pNObj = pNObj;
	}
}
internal partial class CMargins : GARRIMEX.NET.Content.IMargins, IDisposable
{
	internal unsafe GARRIMEX.Content.IMargins* m_pNObj;

	private void Destroy()
	{
		// Makes the same call as Dispose(bool).
		bgf();
	}

	[HandleProcessCorruptedStateExceptions]
	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		// Both branches make the same call, so the value of the flag does not change what gets
		// released.
		if (A_0)
		{
			bgf();
			return;
		}
		bgf();
	}

	internal unsafe CMargins(GARRIMEX.Content.IMargins* pMargins)
	{
		m_pNObj = pMargins;
	}

	public void Dispose()
	{
		Dispose(true);
		// Runs after the release, so the runtime skips finalizing an object that has already been
		// cleaned up.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
internal partial class CCharStyle : GARRIMEX.NET.Content.ICharStyle, IDisposable
{
	internal unsafe GARRIMEX.Content.ICharStyle* m_pNObj;

	private void Destroy()
	{
		bgh();
	}

	[HandleProcessCorruptedStateExceptions]
	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			bgh();
			return;
		}
		bgh();
	}

	internal unsafe CCharStyle(GARRIMEX.Content.ICharStyle* pCharStyle)
	{
		m_pNObj = pCharStyle;
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
internal partial class CBorderLine : GARRIMEX.NET.Content.IBorderLine, IDisposable
{
	internal unsafe GARRIMEX.Content.IBorderLine* m_pNObj;

	private void Destroy()
	{
		bgj();
	}

	[HandleProcessCorruptedStateExceptions]
	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			bgj();
			return;
		}
		bgj();
	}

	internal unsafe CBorderLine(GARRIMEX.Content.IBorderLine* pBorderLine)
	{
		m_pNObj = pBorderLine;
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
internal class CTextBlock : GARRIMEX.NET.Content.ITextBlock
{
	internal unsafe GARRIMEX.Content.ITextBlock* m_pNObj;

	internal unsafe CTextBlock(GARRIMEX.Content.ITextBlock* pTextBlock)
	{
		m_pNObj = pTextBlock;
	}
}
internal class CTableSpan : GARRIMEX.NET.Content.ITableSpan
{
	internal unsafe GARRIMEX.Content.ITableSpan* m_pNObj;

	internal unsafe CTableSpan(GARRIMEX.Content.ITableSpan* pNObj)
	{
		m_pNObj = pNObj;
	}
}
internal class CTableCell : GARRIMEX.NET.Content.ITableCell
{
	internal unsafe GARRIMEX.Content.ITableCell* m_pNObj;

	internal unsafe CTableCell(GARRIMEX.Content.ITableCell* pNObj)
	{
		m_pNObj = pNObj;
	}
}
internal class CTableCol : GARRIMEX.NET.Content.ITableCol
{
	internal unsafe GARRIMEX.Content.ITableCol* m_pNObj;

	internal unsafe CTableCol(GARRIMEX.Content.ITableCol* pNObj)
	{
		m_pNObj = pNObj;
	}
}
internal class CTableRow : GARRIMEX.NET.Content.ITableRow
{
	internal unsafe GARRIMEX.Content.ITableRow* m_pNObj;

	internal unsafe CTableRow(GARRIMEX.Content.ITableRow* pNObj)
	{
		m_pNObj = pNObj;
	}
}
internal class CGridCell : GARRIMEX.NET.Content.IGridCell
{
	internal unsafe GARRIMEX.Content.IGridCell* m_pNObj;

	/// <summary>
	/// This wrapper returns null for the group in every case.
	/// </summary>
	public virtual GARRIMEX.NET.Content.ICellGroup Group => null;

	internal unsafe CGridCell(GARRIMEX.Content.IGridCell* pNObj)
	{
		m_pNObj = pNObj;
	}
}
