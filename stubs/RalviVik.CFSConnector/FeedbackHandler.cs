// Stand-in for RalviVik.CFSConnector.FeedbackHandler, the client of the maker's feedback server (CFS),
// which can't be had: SendAsync copies the added files into the folder named by the appSetting
// "CFSConnector.Folder" (default: <temp>/CFS) instead of uploading them.
namespace RalviVik.CFSConnector
{
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Threading.Tasks;

    public class FeedbackHandler
    {
        private readonly List<string> files = new List<string>();

        // The third argument is passed as null by the only caller; its type is not shown there.
        public FeedbackHandler(CFSMetaData metaData, CFSSystemData_Default systemData, object options)
        {
        }

        public void AddFile(string path)
        {
            this.files.Add(path);
        }

        public Task<bool> SendAsync()
        {
            return Task.Run(() =>
            {
                string folder = ConfigurationManager.AppSettings["CFSConnector.Folder"] ?? Path.Combine(Path.GetTempPath(), "CFS");
                Directory.CreateDirectory(folder);
                foreach (string file in this.files)
                {
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
                }

                return true;
            });
        }
    }
}
