/*
 * Exception types for a module that fails to load, plus a shared registry of cleanup callbacks.
 * ModuleLoadExceptionHandlerException adds a nested exception next to the inner one, then
 * serializes and prints both. ModuleUninitializer is one shared stack of EventHandlers. AddHandler
 * pushes onto it under a static lock, and when the AppDomain unloads or the process exits, the
 * same lock is taken and every handler runs, last added first.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace CrtImplementationDetails;

/// <summary>
/// Declared in this namespace, this class hides System.Exception, which is why the base types below
/// spell out System.Exception.
/// </summary>
[Serializable]
internal class Exception : System.Exception
{
	public Exception(string message, System.Exception innerException)
		: base(message, innerException)
	{
	}

	protected Exception(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}

	public Exception(string message)
		: base(message)
	{
	}
}
[Serializable]
internal class ModuleLoadException : System.Exception
{
	public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

	public ModuleLoadException(string message, System.Exception innerException)
		: base(message, innerException)
	{
	}

	protected ModuleLoadException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}

	public ModuleLoadException(string message)
		: base(message)
	{
	}
}
[Serializable]
internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
	/// <summary>
	/// The placeholders are {0} the exception type, {1} the message, {2} the inner (primary)
	/// exception's text and {3} the nested exception's text.
	/// </summary>
	private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

	private System.Exception m_NestedException;

	public System.Exception NestedException
	{
		get
		{
			return m_NestedException;
		}
		set
		{
			m_NestedException = value;
		}
	}

	public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
		: base(message, innerException)
	{
		NestedException = nestedException;
	}

	protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
		System.Type typeFromHandle = typeof(System.Exception);
		string name = "NestedException";
		// Reads the key that GetObjectData writes, with the same name and declared type; changing
		// only one side breaks restoring the nested exception.
		NestedException = (System.Exception)info.GetValue(name, typeFromHandle);
		GC.KeepAlive(this);
	}

	public override string ToString()
	{
		// A null inner or nested exception becomes an empty string, so the markers still print.
		// With no nested exception, an empty line sits between the start and end markers of that
		// section.
		string inner = (InnerException != null) ? InnerException.ToString() : string.Empty;
		string nested = (NestedException != null) ? NestedException.ToString() : string.Empty;
		object[] array = new object[4];
		array[0] = GetType();
		array[1] = Message ?? string.Empty;
		array[2] = inner ?? string.Empty;
		array[3] = nested ?? string.Empty;
		string result = string.Format(formatString, array);
		GC.KeepAlive(this);
		return result;
	}

	[SecurityCritical]
	public override void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		base.GetObjectData(info, context);
		System.Exception nestedException = NestedException;
		string name = "NestedException";
		System.Type typeFromHandle = typeof(System.Exception);
		info.AddValue(name, nestedException, typeFromHandle);
		GC.KeepAlive(this);
	}
}
[Serializable]
internal class OpenMPWithMultipleAppdomainsException : System.Exception
{
	public OpenMPWithMultipleAppdomainsException()
	{
	}

	protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}
}
internal class ModuleUninitializer : Stack
{
	/// <summary>
	/// Shared by AddHandler and the unload callback, so no handler can be pushed while the stack is
	/// being enumerated.
	/// </summary>
	private static object @lock = new object();

	/// <summary>
	/// Creating the single instance here runs the private constructor, which hooks both unload
	/// events when the type is initialized.
	/// </summary>
	internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

	[SecuritySafeCritical]
	internal void AddHandler(EventHandler handler)
	{
		// Records whether Monitor.Enter actually took the lock, so the finally block releases it
		// only in that case.
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			RuntimeHelpers.PrepareConstrainedRegions();
			Monitor.Enter(@lock, ref flag);
			RuntimeHelpers.PrepareDelegate(handler);
			Push(handler);
		}
		finally
		{
			if (flag)
			{
				Monitor.Exit(@lock);
			}
		}
	}

	[SecuritySafeCritical]
	private ModuleUninitializer()
	{
		EventHandler eventHandler = SingletonDomainUnload;
		AppDomain.CurrentDomain.DomainUnload += eventHandler;
		// One callback serves both events, and the stack is enumerated rather than popped, so
		// handlers stay registered after a run.
		AppDomain.CurrentDomain.ProcessExit += eventHandler;
	}

	[PrePrepareMethod]
	[SecurityCritical]
	private void SingletonDomainUnload(object source, EventArgs arguments)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			RuntimeHelpers.PrepareConstrainedRegions();
			Monitor.Enter(@lock, ref flag);
			IEnumerator enumerator = GetEnumerator();
			try
			{
				// Stack enumeration starts at the top, so the handler pushed last runs first. An
				// exception from a handler skips the rest and propagates once the lock is
				// released.
				while (enumerator.MoveNext())
				{
					((EventHandler)enumerator.Current)(source, arguments);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		finally
		{
			if (flag)
			{
				Monitor.Exit(@lock);
			}
		}
	}
}
