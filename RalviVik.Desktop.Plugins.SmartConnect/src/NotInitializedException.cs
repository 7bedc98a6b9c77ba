/*
 * Exception whose fixed message says ApplicationHolder is not initialized.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
	internal class NotInitializedException : Exception
	{
		public NotInitializedException()
			: base("ApplicationHolder is not initialized.")
		{
		}
	}
}
