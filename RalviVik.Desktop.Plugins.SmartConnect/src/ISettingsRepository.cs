/*
 * Holds the ApplicationSettings and loads or saves them on request.
 */
using RalviVik.Desktop.Plugins.SmartConnect.Contract;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
    public interface ISettingsRepository
    {
        ApplicationSettings Settings { get; }

        void Load();

        void Save();
    }
}
