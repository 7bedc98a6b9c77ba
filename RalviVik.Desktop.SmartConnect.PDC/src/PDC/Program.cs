namespace RalviVik.Desktop.SmartConnect.PDC
{
    using RalviVik.Desktop.SmartConnect.ProcessInfo;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;

    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Give the process id as argument");
                return;
            }
            try
            {
                // A non-numeric argument or an id with no running process throws here and ends up
                // on standard error, so nothing reaches standard output.
                var id = int.Parse(args[0]);
                var p = Process.GetProcessById(id);
                // Starts empty so there is still something to serialize when CreateProcessInfo
                // throws.
                var processInfo = new ProcessInformation();

                try
                {
                    processInfo = ProcessDescriptionCollector.CreateProcessInfo(p);
                }
                catch
                {
                    /* Let it go if we failed here. The other properties might be set even if we lack permission to read the process 
                     during the create process info due to one file property being off limit to us. 
                     The rest of the properties might however be useful for detection.
                     */
                    processInfo.OSVersionString = Environment.OSVersion.VersionString;
                    processInfo.ApplicationMainWindowTitle = p.MainWindowTitle;
                }

                try
                {
                    var environmentVariablesList = p.StartInfo.EnvironmentVariables
                        .OfType<DictionaryEntry>()
                        .Select(env => new KeyValuePair() { Name = env.Key.ToString(), Value = env.Value.ToString() });

                    // ToList runs the lazy query, so errors raised while enumerating are caught
                    // here too.
                    processInfo.Environment = environmentVariablesList.ToList();
                }
                catch
                {
                    /* This may throw an exception due to that we have no permission to it, then there is nothing more to do.*/
                }

                var xml = new XmlSerializer(typeof(ProcessInformation));
                // Setting OutputEncoding replaces Console.Out, so it must come before Serialize;
                // the XML declaration then names UTF-8.
                Console.OutputEncoding = System.Text.Encoding.UTF8;
                xml.Serialize(Console.Out, processInfo);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
        }
    }
}
