namespace RalviVik.Tests
{
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>Runs one of the tree's programs under Mono, as its README command does.</summary>
    public static class ProgramRunner
    {
        public static Process Start(string exe, string arguments)
        {
            // The program path is quoted, so a base directory with spaces stays one argument.
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // Lets Mono resolve paths that differ in letter case or use backslashes.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        /// <summary>A loopback port that no listener holds now.</summary>
        public static int FreePort()
        {
            // Port 0 makes the system pick a free port. Once the listener stops, another process
            // may take the port before it is used.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string FreeUrl(string path)
        {
            return "http://127.0.0.1:" + FreePort() + "/" + path;
        }

        public static string Run(string exe, string arguments, out string error)
        {
            using (var process = Start(exe, arguments))
            {
                // Both streams are read at once before waiting. Otherwise a full pipe could block
                // the child, and waiting for it would never end.
                var errorRead = process.StandardError.ReadToEndAsync();
                var outputRead = process.StandardOutput.ReadToEndAsync();
                process.Exit(exe);
                error = errorRead.Finish(exe + "'s error output");
                return outputRead.Finish(exe + "'s output");
            }
        }
    }
}
