/*
 * Tracks buttons injected into remote windows. Each window handle maps to a window title and to an
 * ordered list of button-number and configuration GUID pairs. Registering a button appends to the
 * window's list and creates the entry on demand. Removing a window's last button drops the whole
 * entry, and HasWindowButtons reports whether that entry exists. Most methods take one static lock
 * that every instance shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
	internal class InjectedButtons
	{
		public LinkedList<KeyValuePair<int, Guid>> Buttons { get; private set; }
		public String WindowTitle { get; set; }
		public InjectedButtons()
		{
            Buttons = new LinkedList<KeyValuePair<int, Guid>>();
		}
	}

	public class ButtonRepository
	{
		private Dictionary<IntPtr, InjectedButtons> window2InjectedButtonNumbers = new Dictionary<IntPtr, InjectedButtons>();
		private static object _lock = new object();
		public void UnregisterRemoteButton(IntPtr hwndRemote, int buttonNumber)
		{
			lock (_lock)
			{
				if (window2InjectedButtonNumbers.TryGetValue(hwndRemote, out InjectedButtons injectedButtons))
				{
					var item = injectedButtons.Buttons.FirstOrDefault(item => item.Key == buttonNumber);
					injectedButtons.Buttons.Remove(item);
					if (injectedButtons.Buttons.Count == 0)
					{
						window2InjectedButtonNumbers.Remove(hwndRemote);
					}
				}
			}
		}
		public void UnregisterAllButtons(IntPtr hwndRemote)
		{
			lock (_lock)
			{
				window2InjectedButtonNumbers.Remove(hwndRemote);
			}
		}

		public Guid? FindConfigurationForButton(int buttonNumber)
		{
			// Searches every window's buttons in dictionary order and returns the GUID of the
			// first pair with that number. An empty search yields the default pair with key 0,
			// which the nonzero check turns into null.
			var item = window2InjectedButtonNumbers.SelectMany(item => item.Value.Buttons).FirstOrDefault(item => item.Key == buttonNumber);
			if(item.Key != 0)
			{
				return item.Value;
			}
			else
			{
				return null;
			}
		}

		public bool HasWindowButtons(IntPtr hwndRemote)
		{
            lock (_lock)
            {
                return window2InjectedButtonNumbers.ContainsKey(hwndRemote);
            }
        }

		public String GetLastWindowTitle(IntPtr hwndRemote)
		{
			lock (_lock)
			{
				if (window2InjectedButtonNumbers.TryGetValue(hwndRemote, out InjectedButtons injectedButtons))
				{
					return injectedButtons.WindowTitle;
				}
			}
			return null;
		}

		public void RegisterRemoteButton(IntPtr hwndRemote, int buttonNumber, Guid scGuid, String windowTitle)
		{
			lock (_lock)
			{
				if (!window2InjectedButtonNumbers.TryGetValue(hwndRemote, out InjectedButtons injectedButtons))
				{
					// The title is stored only when the window entry is created; later
					// registrations for the same handle keep the first title.
					injectedButtons = new InjectedButtons() { WindowTitle = windowTitle };
					window2InjectedButtonNumbers.Add(hwndRemote, injectedButtons);
				}
                // Button numbers are not checked for duplicates, so the same number can be
                // appended more than once.
                injectedButtons.Buttons.AddLast(new KeyValuePair<int, Guid>(buttonNumber, scGuid));
			}
		}

		public void Clear()
		{
			lock (_lock)
			{
				window2InjectedButtonNumbers.Clear();
			}
		}
	}
}
