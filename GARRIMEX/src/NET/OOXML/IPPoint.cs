/*
 * Describes a presentation as package info whose sections are reached by name or by index, with
 * Sections giving their count.
 */
using System;

namespace GARRIMEX.NET.OOXML
{
	public interface IPPointPresentation : IPackageInfo
	{
		uint Sections { get; }

		IPPointSection GetSection(String name);
		IPPointSection GetSection(uint ind);
	}

	public interface IPPointSection
	{
		String Name { get; }
	}
}
