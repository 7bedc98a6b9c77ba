/*
 * Holds one user's desktop settings and loads or saves them as an XML file with a shared
 * DataContractSerializer. The target systems are looked up by Id, by TargetSystemId or by
 * equality, and CurrentTargetSystemId selects the current one. Updater creates, on first use, a
 * CurrentUserUpdater for the process's user. It subscribes to SystemConfig's UserConfigAdded and
 * loads the user's file. It reloads that file each time the event names the same user, then passes
 * the new config to UpdateAvailableEvent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Configuration
{
    /// <summary>
    /// One Windows user's desktop configuration: the import folder and the target systems, one of them current.
    /// Stored as one XML file per user in SystemConfig's folder.
    /// </summary>
    [DataContract(Namespace = "RalviVik.Desktop.Configuration")]
    public class UserConfig
    {
        private static readonly DataContractSerializer serializer = new DataContractSerializer(typeof(UserConfig));
        private static IUpdater updater;

        [DataMember]
        public WindowsUserInfo User { get; set; }

        [DataMember]
        public string ImportRootPath { get; set; }

        /// <summary>
        /// The initializer runs only for objects made with new; DataContractSerializer does not run
        /// it, so a loaded config's list comes from the file.
        /// </summary>
        [DataMember]
        public List<TargetSystem> TargetSystems { get; set; } = new List<TargetSystem>();

        [DataMember]
        public int CurrentTargetSystemId { get; set; }

        public TargetSystem CurrentTargetSystem
        {
            // Null when no target system has that Id.
            get { return TargetSystems.FirstOrDefault(x => x.Id == CurrentTargetSystemId); }
        }

        public ITargetSystem GetTargetSystem(int id)
        {
            return TargetSystems.FirstOrDefault(x => x.Id == id);
        }

        public TargetSystem FindTargetSystem(TargetSystemId targetSystemId)
        {
            return TargetSystems.FirstOrDefault(x => Equals(x.TargetSystemId, targetSystemId));
        }

        public bool HasTargetSystem(TargetSystem targetSystem)
        {
            // Contains uses TargetSystem.Equals, which compares Id and TargetSystemId.
            return TargetSystems.Contains(targetSystem);
        }

        public static UserConfig Load(string path)
        {
            using (var stream = File.OpenRead(path))
                return (UserConfig)serializer.ReadObject(stream);
        }

        public void Save(string path)
        {
            // File.Create replaces any existing file, and SystemConfig's watcher then reports the
            // write.
            using (var stream = File.Create(path))
                serializer.WriteObject(stream, this);
        }

        /// <summary>
        /// Follows the configuration of the user this process runs as.
        /// </summary>
        public static IUpdater Updater
        {
            // Created on the first get and kept; a value given to the setter is used instead.
            get { return updater ?? (updater = new CurrentUserUpdater(SystemConfig.Get(), WindowsUserInfo.Current)); }
            set { updater = value; }
        }

        public interface IUpdater
        {
            bool IsLoaded { get; }
            UserConfig CurrentUserConfig { get; }
            TargetSystem CurrentTargetSystem { get; }
            event Action<UserConfig> UpdateAvailableEvent;
        }

        /// <summary>
        /// Reloads the user's file whenever SystemConfig reports it written.
        /// </summary>
        private class CurrentUserUpdater : IUpdater
        {
            private readonly SystemConfig systemConfig;
            private readonly WindowsUserInfo user;
            private UserConfig current;

            public CurrentUserUpdater(SystemConfig systemConfig, WindowsUserInfo user)
            {
                this.systemConfig = systemConfig;
                this.user = user;
                // Subscribing before the first load means a write that happens right after the
                // load is still picked up.
                systemConfig.UserConfigAdded += OnUserConfigWritten;
                current = systemConfig.GetUserConfig(user);
            }

            public bool IsLoaded { get { return current != null; } }
            public UserConfig CurrentUserConfig { get { return current; } }
            public TargetSystem CurrentTargetSystem { get { return current != null ? current.CurrentTargetSystem : null; } }
            public event Action<UserConfig> UpdateAvailableEvent;

            private void OnUserConfigWritten(WindowsUserInfo written)
            {
                // Changes to other users' files are ignored.
                if (!written.Equals(user))
                    return;
                // Reloads from disk; if the read fails, current becomes null, IsLoaded turns false
                // and no event is raised.
                current = systemConfig.GetUserConfig(user);
                var handler = UpdateAvailableEvent;
                if (handler != null && current != null)
                    handler(current);
            }
        }
    }
}
