/*
 * Builds typed client proxies for desktop services from a URL, with one creator per service and
 * each exposing a fixed name through IServiceCreator. Each Create first rejects a null or empty
 * URL by throwing a DesktopError with a service-specific code, then hands the URL to that
 * service's ClientFactory. Only the SmartConnect client gets extra setup after creation: its
 * channel's operation timeout.
 */
using System.ServiceModel;
using RalviVik.Desktop;
using RalviVik.Desktop.Plugins.Signature;
using RalviVik.Desktop.Services;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Wcf;

namespace RalviVik.Silverlight.DesktopClient
{
	internal abstract class BaseServiceCreator<TService> : IServiceCreator
	{
		/// <summary>
		/// Every creator shown here throws DesktopError for a null or empty URL instead of
		/// returning a client.
		/// </summary>
		public abstract TService Create(string url);

		public abstract string Name { get; }
	}

	internal class SmartConnectServiceCreator : BaseServiceCreator<ISmartConnectService>
	{
		public const string DefaultName = "SmartConnectService";

		public override string Name
		{
			get { return DefaultName; }
		}

		public override ISmartConnectService Create(string url)
		{
			if (string.IsNullOrEmpty(url))
				throw new DesktopError("SmartConnectServiceNotRegistered");

			ISmartConnectService client = RalviVik.Wcf.ClientFactory.CreatePoxClient<ISmartConnectService>(url);
			// The cast yields null if the proxy does not implement IClientChannel, and then the
			// channel's default operation timeout is kept.
			IClientChannel clientChannel = client as IClientChannel;
			if (clientChannel != null)
			{
				clientChannel.OperationTimeout = OperationTimouts.CaptureWindowTimeout;
			}
			return client;
		}
	}

	internal class DialogServiceCreator : BaseServiceCreator<IDialogService>
	{
		public const string DefaultName = "DialogService";

		public override string Name
		{
			get { return DefaultName; }
		}

		public override IDialogService Create(string url)
		{
			// Unlike the other creators' "...NotRegistered" codes, the error code here is
			// "NotStarted".
			if (string.IsNullOrEmpty(url))
				throw new DesktopError("NotStarted");

			return RalviVik.Desktop.Services.ClientFactory.CreateDialogServiceClient(url);
		}
	}

	internal class PrinterServiceCreator : BaseServiceCreator<RalviVik.Desktop.PrinterService.IPrinterService>
	{
		public const string DefaultName = "PrinterService";

		public override string Name
		{
			get { return DefaultName; }
		}

		public override RalviVik.Desktop.PrinterService.IPrinterService Create(string url)
		{
			if (string.IsNullOrEmpty(url))
				throw new DesktopError("PrinterServiceNotRegistered");

			return RalviVik.Desktop.PrinterService.ClientFactory.Create(url);
		}
	}
	
	internal class SignatureServiceCreator : BaseServiceCreator<ISignatureService>
	{
		public const string DefaultName = "SignatureService";

		public override string Name
		{
			get { return DefaultName; }
		}

		public override RalviVik.Desktop.Plugins.Signature.ISignatureService Create(string url)
		{
			if (string.IsNullOrEmpty(url))
				throw new DesktopError("SignatureServiceNotRegistered");

			return RalviVik.Desktop.Plugins.Signature.ClientFactory.Create(url);
		}
	}
}
