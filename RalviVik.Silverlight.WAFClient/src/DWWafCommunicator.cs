/*
 * Connects a plugin to its host and to an optional external application by message passing. The
 * constructor reads plugin parameters from the application's init parameters. It starts a
 * receiver, keyed by the plugin ID, only when both the host ID and the plugin ID are present.
 * Incoming messages and send completions are first raised on the raw events and then published to
 * one shared aggregator, which is where typed subscribers registered through Subscribe get them.
 * The two senders are created lazily on first use, each tagged with the plugin ID, and Dispose
 * detaches every handler before it drops the objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Browser;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Common.Util;

namespace RalviVik.Silverlight.WAFClient
{
	public class DWWafCommunicator : Disposable
	{
		private DWMessageSender _wafSender;
		private DWMessageSender _wafProxySender;
		private DWPluginParams _pluginParams;
		private DWMessageReciever _receiver;
		private DWMessageEventAgregator _eventService;

		public event EventHandler<DWMessageRecievedEventArgs<Object>> OriginalMessageReceived;
		public event EventHandler<DWMessageSendCompletedEventArgs<Object>> OriginalMessageSendCompleted;

		public DWWafCommunicator(IDictionary<String, String> appParams)
		{
			// Each value is URL-decoded through HttpUtility.UrlDecode as it is mapped into
			// DWPluginParams.
			_pluginParams = DWParams.FromAppParams<DWPluginParams>(appParams, HttpUtility.UrlDecode);
			_eventService = new DWMessageEventAgregator();

			// Without both IDs _receiver stays null, so OnMessageReceived never runs and
			// Subscribe'd Recieved handlers get nothing.
			if (IsDWPlugin)
			{
				_receiver = new DWMessageReciever(ID);
				_receiver.MessageReceived += OnMessageReceived;
			}
		}

		#region Public Properties

		/// <summary>
		/// Returns true if both the WAF ID and the plugin ID are set, false otherwise
		/// </summary>
		public Boolean IsDWPlugin
		{
			// For example, WafID "w1" with an empty PluginID gives false, and so does the reverse.
			get { return !string.IsNullOrEmpty(WafID) && !string.IsNullOrEmpty(ID); }
		}

		/// <summary>
		/// Plugin ID
		/// </summary>
		public String ID
		{
			get { return _pluginParams.PluginID; }
		}

		/// <summary>
		/// WAFID
		/// </summary>
		public String WafID
		{
			get { return _pluginParams.WafID; }
		}

		/// <summary>
		/// ProxyID
		/// </summary>
		public String ExternalApplicationID
		{
			get { return _pluginParams.ExternalApplicationID; }
		}

		public Boolean IsCalledFromOutside
		{
			get
			{
				// This also decides whether SendToExternalApp can find a sender or throws.
				return !string.IsNullOrEmpty(ExternalApplicationID);
			}
		}

		public String Culture
		{
			get { return _pluginParams.Culture; }
		}

		public IDictionary<String, String> Params
		{
			get { return _pluginParams.AdditionalParams; }
		}

		public String LoginToken
		{
			get { return _pluginParams.LoginToken; }
		}

		public String SettingsServiceAddress
		{
			get { return _pluginParams.SettingsServiceAddress; }
		}

		public String ContentServiceAddress
		{
			get { return _pluginParams.ContentServiceAddress; }
		}

		#endregion

		#region Agregator

		/// <summary>
		/// A handler registered here gets messages that OnMessageReceived publishes to the shared
		/// aggregator.
		/// </summary>
		public void Subscribe<T>(DWMessageEventAgregator.Recieved<T> @delegate)
		{
			_eventService.Subscribe<T>(@delegate);
		}

		public void UnSubscribe<T>(DWMessageEventAgregator.Recieved<T> @delegate)
		{
			_eventService.UnSubscribe<T>(@delegate);
		}

		/// <summary>
		/// The Sent overload gets the send completions published by the two sender handlers below.
		/// </summary>
		public void Subscribe<T>(DWMessageEventAgregator.Sent<T> @delegate)
		{
			_eventService.Subscribe<T>(@delegate);
		}

		public void UnSubscribe<T>(DWMessageEventAgregator.Sent<T> @delegate)
		{
			_eventService.UnSubscribe<T>(@delegate);
		}

		#endregion

		#region Sender&Receiver

		/// <summary>
		/// WafSender returns null when WafID is empty, and this method then throws. The plugin ID
		/// goes along with the data.
		/// </summary>
		public void SendToWaf(Object data)
		{
			if (WafSender != null)
				WafSender.SendAsync(data, ID);
			else
				throw new Exception("Waf not found");
		}

		/// <summary>
		/// The same rule as SendToWaf, but the sender depends on ExternalApplicationID.
		/// </summary>
		public void SendToExternalApp(Object data)
		{
			if (WafProxySender != null)
				WafProxySender.SendAsync(data, ID);
			else
				throw new Exception("WafProxy not found");
		}

		/// <summary>
		/// A sender is built only once ExternalApplicationID is non-empty. While it is empty, each
		/// access returns null and tries again.
		/// </summary>
		private DWMessageSender WafProxySender
		{
			get
			{
				if (_wafProxySender == null && !String.IsNullOrEmpty(ExternalApplicationID))
				{
					_wafProxySender = new DWMessageSender(ExternalApplicationID, ID);
					_wafProxySender.MessageSendCompleted += wafProxySender_DWMessageSendCompleted;
				}

				return _wafProxySender;
			}
		}

		/// <summary>
		/// The sender is built on first access when WafID is non-empty and is reused afterwards.
		/// </summary>
		private DWMessageSender WafSender
		{
			get
			{
				if (_wafSender == null && !String.IsNullOrEmpty(WafID))
				{
					_wafSender = new DWMessageSender(WafID, ID);
					_wafSender.MessageSendCompleted += wafSender_DWMessageSendCompleted;
				}

				return _wafSender;
			}
		}

		/// <summary>
		/// Handlers are removed before the references are cleared, so an object that lives on can
		/// no longer call back into this instance.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if (!Disposed)
			{
				if (disposing)
				{
					if (_receiver != null)
					{
						_receiver.MessageReceived -= OnMessageReceived;
						_receiver.Dispose();
						_receiver = null;
					}

					if (WafSender != null)
					{
						WafSender.MessageSendCompleted -= wafSender_DWMessageSendCompleted;
						_wafSender = null;
					}

					if (WafProxySender != null)
					{
						WafProxySender.MessageSendCompleted -= wafProxySender_DWMessageSendCompleted;
						_wafProxySender = null;
					}
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Subscribers to the raw event see the message before aggregator subscribers do, and both
		/// get the same args instance.
		/// </summary>
		private void OnMessageReceived(Object sender, DWMessageRecievedEventArgs<Object> e)
		{
			if (OriginalMessageReceived != null)
				OriginalMessageReceived(this, e);
			_eventService.Publish(e);
		}

		/// <summary>
		/// This and the proxy handler below do the same work. Separate methods let Dispose unhook
		/// each sender on its own.
		/// </summary>
		private void wafSender_DWMessageSendCompleted(Object sender, DWMessageSendCompletedEventArgs<Object> e)
		{
			if (OriginalMessageSendCompleted != null)
				OriginalMessageSendCompleted(this, e);
			_eventService.Publish(e);
		}

		private void wafProxySender_DWMessageSendCompleted(Object sender, DWMessageSendCompletedEventArgs<Object> e)
		{
			if (OriginalMessageSendCompleted != null)
				OriginalMessageSendCompleted(this, e);
			_eventService.Publish(e);
		}
		#endregion
	}
}
