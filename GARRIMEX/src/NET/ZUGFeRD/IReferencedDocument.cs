/*
 * Declares a reference to another document: doc_code and ref_code types, an ID, a line ID, and an
 * issue date held as a plain DateTime rather than an IDateTime element.
 */
using System;
using System.Runtime.InteropServices;
namespace GARRIMEX.NET.ZUGFeRD
{
	public interface IReferencedDocument : IElement
	{
		doc_code Type
		{
			get;
			set;
		}
		ref_code ReferenceType
		{
			get; 
			set;
		}
		IIDElement GetID([MarshalAs(UnmanagedType.U1)] bool create);
		System.DateTime IssueDate
		{
			get;
			set;
		}
		IIDElement GetLineID(
			[MarshalAs(UnmanagedType.U1)] bool create);
	}
}
