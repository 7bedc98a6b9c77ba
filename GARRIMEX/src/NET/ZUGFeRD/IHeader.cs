/*
 * Declares the header element: a Copy flag and a doc_code Type, plus accessors for ID, name, issue
 * date, effective period, and uint-indexed language IDs and notes. Bool values cross as single
 * bytes.
 */
using System;
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IHeader : IElement
	{
		bool Copy
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		doc_code Type
		{
			get;
			set;
		}
		IIDElement GetID([MarshalAs(UnmanagedType.U1)] bool create);
		ILanguageID GetLanguageID(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
		ITextElement GetName([MarshalAs(UnmanagedType.U1)] bool create);
		IDateTime GetIssueDate([MarshalAs(UnmanagedType.U1)] bool create);
		ITimePeriod GetEffectivePeriod([MarshalAs(UnmanagedType.U1)] bool create);
		INote GetIncludedNote(uint ind, [MarshalAs(UnmanagedType.U1)] bool create);
	}
}
