/*
 * Exception whose fixed message says a zero handle is not supported.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
	class NoValidHandleException : Exception
	{
		public NoValidHandleException()
			: base("Zero handle not supported.")
		{
		}
	}
}
