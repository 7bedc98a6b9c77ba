using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalviVik.Desktop.Configuration;

namespace RalviVik.Desktop.TrayHost
{
    /// <summary>
    /// Usage: RalviVik.Desktop.TrayHost.exe [baseUrl [settingsServiceUrl user password organization]]. Where the current
    /// user has no configuration, writes one connecting to the target system whose settings service and credentials
    /// are named. Loads the plug-ins beside it, hosts their services under baseUrl, prints the hosted endpoints and the
    /// tray menu, and runs until its input ends. A line naming a menu entry runs it as a click would, and prints the
    /// entry's submenu.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var baseUrl = new Uri(args.Length > 0 ? args[0] : "http://127.0.0.1:8790/");
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            // The desktop application writes the user's configuration when the user connects to a target system.
            var systemConfig = SystemConfig.Get();
            if (args.Length > 4 && systemConfig.GetUserConfig(WindowsUserInfo.Current) == null)
                systemConfig.SaveUserConfig(new UserConfig
                {
                    User = WindowsUserInfo.Current,
                    CurrentTargetSystemId = 1,
                    TargetSystems =
                    {
                        new TargetSystem
                        {
                            Id = 1,
                            ServiceUrls = new[] { new ServiceUrl { Name = ServiceNames.SettingsService, Url = args[1] } },
                            Credentials = new RalviVik.Security.UserInfo { UserName = args[2], Password = args[3], Organization = args[4] }
                        }
                    }
                });
            var plugins = Directory.GetFiles(folder, "RalviVik.Desktop.Plugins*.dll").Select(Assembly.LoadFrom).ToList();

            var host = new TrayHost();
            host.Start(plugins, baseUrl);
            foreach (var endpoint in host.Endpoints)
                Console.WriteLine("hosted " + endpoint.Key + " at " + endpoint.Value);
            foreach (var item in host.Menu)
                Console.WriteLine("menu " + item.Text);
            Console.WriteLine("ready");

            string line;
            while ((line = Console.ReadLine()) != null && line != "quit")
            {
                var item = Find(host.Menu, line);
                if (item == null)
                {
                    Console.WriteLine("no menu entry " + line);
                    continue;
                }
                host.Dispatcher.Invoke(new Action(item.PerformClick));
                lock (item)
                    foreach (ToolStripItem child in item.DropDownItems)
                        Console.WriteLine("menu " + item.Text + " > " + child.Text);
            }
            host.Stop();
            // The plug-ins' own threads would keep the process alive.
            Environment.Exit(0);
        }

        private static ToolStripMenuItem Find(IEnumerable<ToolStripMenuItem> items, string text)
        {
            foreach (var item in items)
            {
                if (item.Text == text)
                    return item;
                ToolStripMenuItem found;
                lock (item)
                    found = Find(item.DropDownItems.OfType<ToolStripMenuItem>().ToList(), text);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
