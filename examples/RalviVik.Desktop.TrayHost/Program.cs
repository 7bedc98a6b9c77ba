using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace RalviVik.Desktop.TrayHost
{
    /// <summary>
    /// Usage: RalviVik.Desktop.TrayHost.exe [baseUrl]. Loads the plug-ins beside it, hosts their services under
    /// baseUrl, prints the hosted endpoints and the tray menu, and runs until its input ends.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var baseUrl = new Uri(args.Length > 0 ? args[0] : "http://127.0.0.1:8790/");
            var folder = AppDomain.CurrentDomain.BaseDirectory;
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
            }
            host.Stop();
            // The plug-ins' own threads would keep the process alive.
            Environment.Exit(0);
        }
    }
}
