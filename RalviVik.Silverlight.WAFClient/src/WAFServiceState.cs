/*
 * Wraps an exception. IsExpired is true only for a FaultException whose code name is
 * FAULT_NOT_REGISTERED.
 */
using System;
using System.ServiceModel;

namespace RalviVik.Silverlight.WAFClient
{
	/// <summary>
	/// Service state
	/// </summary>
	public class WAFServiceState
	{
		public WAFServiceState(Exception e)
		{
			Error = e;
		}

		public Exception Error { get; private set; }

		public Boolean IsExpired
		{
			get
			{
				// A null error, or any other exception type, gives false.
				if (Error != null)
				{
					var fe = Error as FaultException;

					if (fe != null && fe.Code.Name == @"FAULT_NOT_REGISTERED")
					{
						return true;
					}
				}
				return false;
			}
		}
	}
}
