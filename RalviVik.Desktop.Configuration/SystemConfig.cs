/*
 * Keeps one XML configuration file per user in a single folder and reports changes to those files
 * as events. Get creates one shared instance on its first call. The constructor creates the folder
 * and starts watching it. Created and Changed both load the file and raise UserConfigAdded with
 * its user. Deleted raises UserConfigRemoved with a user built from the file name. Reads go
 * through TryLoad, so an unreadable file counts as absent.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace RalviVik.Desktop.Configuration
{
    /// <summary>
    /// The machine's view of all users' configurations: one file per user (named by the SID) in one folder,
    /// watched so that a written or removed file raises UserConfigAdded or UserConfigRemoved.
    /// The folder is the appSetting "RalviVik.Desktop.UserConfigDirectory", else ProgramData\RalviVik\Desktop\Users.
    /// </summary>
    public class SystemConfig
    {
        private static SystemConfig instance;
        private readonly FileSystemWatcher watcher;

        public event Action<WindowsUserInfo> UserConfigAdded;
        public event Action<WindowsUserInfo> UserConfigRemoved;

        public string Directory { get; private set; }

        public static SystemConfig Get()
        {
            // Locking makes two first calls agree on one instance.
            lock (typeof(SystemConfig))
            {
                return instance ?? (instance = new SystemConfig(ConfigurationManager.AppSettings["RalviVik.Desktop.UserConfigDirectory"]
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "RalviVik", "Desktop", "Users")));
            }
        }

        public SystemConfig(string directory)
        {
            Directory = directory;
            System.IO.Directory.CreateDirectory(directory);
            // Only .xml files are watched; other files in the folder are ignored.
            watcher = new FileSystemWatcher(directory, "*.xml");
            watcher.Created += (s, e) => Raise(UserConfigAdded, e.FullPath);
            // Changed also raises UserConfigAdded, so rewriting an existing file reports its user
            // again. One write can raise both Created and Changed.
            watcher.Changed += (s, e) => Raise(UserConfigAdded, e.FullPath);
            // A deleted file can no longer be read, so the user is rebuilt from the file name with
            // a null second argument.
            watcher.Deleted += (s, e) => RaiseRemoved(e.FullPath);
            watcher.EnableRaisingEvents = true;
        }

        public IEnumerable<WindowsUserInfo> Users
        {
            get
            {
                // Unreadable files are skipped. ToList takes a snapshot at the time of the call.
                return System.IO.Directory.GetFiles(Directory, "*.xml")
                    .Select(TryLoad).Where(c => c != null).Select(c => c.User).ToList();
            }
        }

        public UserConfig GetUserConfig(WindowsUserInfo user)
        {
            return TryLoad(PathOf(user));
        }

        public void SaveUserConfig(UserConfig config)
        {
            config.Save(PathOf(config.User));
        }

        private string PathOf(WindowsUserInfo user)
        {
            // The file name is the user's security identifier plus .xml, the same name
            // RaiseRemoved reads back.
            return Path.Combine(Directory, user.SecurityIdentifier + ".xml");
        }

        private static UserConfig TryLoad(string path)
        {
            try
            {
                return File.Exists(path) ? UserConfig.Load(path) : null;
            }
            catch (Exception)
            {
                // A file being written is read again on its next change event.
                return null;
            }
        }

        private void Raise(Action<WindowsUserInfo> handler, string path)
        {
            // Runs on the watcher's event thread. No handler is called when the file cannot be
            // loaded.
            var config = TryLoad(path);
            if (handler != null && config != null)
                handler(config.User);
        }

        private void RaiseRemoved(string path)
        {
            var handler = UserConfigRemoved;
            if (handler != null)
                handler(new WindowsUserInfo(Path.GetFileNameWithoutExtension(path), null));
        }
    }
}
