/*
 * Offers a command and a topic collection to bind to. Running the command with a topic opens help
 * for it through DWHelp.
 */
using System.Windows;

using RalviVik.Help;
using RalviVik.WebClientSettings.Help;

using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.WAFClient
{
	public class HelpProvider
	{
		public HelpProvider()
		{
			HelpCommand = new DelegateCommand<Topic>(t =>
				{
					NavigateTo(t);
				});

			Topics = new Topics();
		}

		public DelegateCommand<Topic> HelpCommand { get; private set; }

		public Topics Topics { get; private set; }

		public static void NavigateTo(Topic t)
		{
			// A null topic does nothing, so the command is harmless without a parameter.
			if (t != null)
			{
				DWHelp.Open(t);
			}
		}
	}
}
