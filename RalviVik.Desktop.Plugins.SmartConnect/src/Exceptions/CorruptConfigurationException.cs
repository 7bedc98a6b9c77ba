/*
 * Plain Exception subclass with the standard parameterless, message, and message-with-inner
 * constructors, adding no members of its own.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Exceptions
{
	public class CorruptConfigurationException : Exception
	{
		public CorruptConfigurationException()
		{}

		public CorruptConfigurationException(string message)
			:base(message)
		{}
		
		public CorruptConfigurationException(string message, Exception innerException)
			:base(message, innerException)
		{}
	}
}
