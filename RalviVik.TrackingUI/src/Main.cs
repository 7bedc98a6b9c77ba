/*
 * Keeps one static localization facade built over the project's resource manager and exposes its
 * string provider as the object-typed Resources property.
 */
using RalviVik.Localization.Dynamic;
using RalviVik.TrackingUI.Properties;



namespace RalviVik.TrackingUI
{
    public class Main
    {
        public static RalviVik.Localization.Dynamic.LocalizationFacade localizationFacade = new LocalizationFacade(RalviVik.TrackingUI.Properties.Resources.ResourceManager);

        /// <summary>
        /// Asks the repository for the provider on every read instead of caching it.
        /// </summary>
        public static object Resources { get { return localizationFacade.LocalizedStringSourcesRepository.GetStringProvider(); } }
    }
}
