// Stands in for ScreenScrapeJavaSupport.exe, the screen-scraping engine's Java support tool, which 047's Java
// Support Installer runs with /install or /uninstall. It switches the Java Access Bridge on or off for the current
// user, as Java's own switch does: the two lines that turn it on are added to, or removed from, the user's
// .accessibility.properties, and every other line is kept. Exit code 0 on success, 1 on failure, 2 on an unknown
// or missing argument.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ScreenScrapeJavaSupport
{
    public static class Program
    {
        private static readonly string[] BridgeLines =
        {
            "assistive_technologies=com.sun.java.accessibility.AccessBridge",
            "screen_magnifier_present=true",
        };

        public static int Main(string[] args)
        {
            bool install = args.Length == 1 && args[0].Equals("/install", StringComparison.OrdinalIgnoreCase);
            if (!install && !(args.Length == 1 && args[0].Equals("/uninstall", StringComparison.OrdinalIgnoreCase)))
            {
                Console.Error.WriteLine("Usage: ScreenScrapeJavaSupport.exe /install | /uninstall");
                return 2;
            }

            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".accessibility.properties");
            try
            {
                // Java reads the file as ISO-8859-1; reading and writing it so keeps the other lines byte for byte.
                Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
                var lines = File.Exists(file) ? File.ReadAllLines(file, latin1).ToList() : new List<string>();
                lines.RemoveAll(line => BridgeLines.Contains(line.Trim()));
                if (install)
                {
                    lines.AddRange(BridgeLines);
                }

                if (install || File.Exists(file))
                {
                    File.WriteAllLines(file, lines, latin1);
                }

                Console.WriteLine("The Java Access Bridge is " + (install ? "enabled" : "disabled") + " in " + file + ".");
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
