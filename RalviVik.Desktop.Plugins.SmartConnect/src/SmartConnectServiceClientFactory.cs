/*
 * Creates a POX client for the SmartConnect service after retrying the service URL lookup through
 * the desktop service connection.
 */
using System;
using System.Linq;
using System.Threading;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.Plugins.SmartConnect.Exceptions;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
	public class SmartConnectServiceClientFactory : ISmartConnectServiceClientFactory
	{
		static ILogger logger = Logger.GetLogger(typeof(SmartConnectServiceClientFactory));

		public ISmartConnectService Create()
		{
			string serviceUrl = GetServiceUrl();
			RalviVik.Security.UserInfo userInfo;
            // The user info returned through the out parameter is discarded.
            return RalviVik.Wcf.ClientFactory.CreatePoxClient<ISmartConnectService>(serviceUrl, out userInfo);
		}

		/// <summary>
		/// Retries up to 60 attempts while the URL is empty, whether the lookup returned nothing or
		/// threw. The counter is incremented before each call, so attempts 1 to 9 wait 1 s and
		/// later ones wait 3 s. That adds up to about 9×1 + 51×3 = 162 s, including a sleep after
		/// the final failed attempt, before DesktopServiceNotAvailableException is thrown.
		/// </summary>
		string GetServiceUrl()
		{
			string url = string.Empty;
			int tries = 60;
			int i = 0;
			while (string.IsNullOrEmpty(url) && i < tries)
			{
				try
				{
					i++;
					url = DesktopServiceConnection.Instance.GetServiceUrl("SmartConnectService");
					if (string.IsNullOrEmpty(url))
					{
						logger.Debug("Url of SmartConnectService was null. Will retry in a few seconds...");
						int delay = i < 10 ? 1000 : 3000;
						Thread.Sleep(delay);
					}
				}
				catch (Exception exception)
				{
					logger.Debug("Unable to retrieve service url of SmartConnectService from DesktopService. Will retry in a few seconds...", exception);
					int delay = i < 10 ? 1000 : 3000;
					Thread.Sleep(delay);
				}
			}

			if (string.IsNullOrEmpty(url))
			{
				logger.Error("Unable to retrieve service url of SmartConnectService from DesktopService. Probably DesktopService not started.");
				throw new DesktopServiceNotAvailableException();
			}
			return url;
		}
	}
}
