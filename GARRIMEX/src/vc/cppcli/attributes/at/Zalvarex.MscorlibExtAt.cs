/*
 * A repeatable assembly attribute whose constructor ignores its string argument.
 */
using System;

namespace vc.cppcli.attributes.at;

[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
internal class CppInlineNamespaceAttribute : Attribute
{
	public CppInlineNamespaceAttribute(string A_0)
	{
	}
}
