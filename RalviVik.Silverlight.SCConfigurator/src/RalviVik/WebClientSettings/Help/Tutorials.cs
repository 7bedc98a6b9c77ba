using RalviVik.Help;


namespace RalviVik.WebClientSettings.Help {
    /// Class [Tutorials] combines all tutorials in the main solution
    /// <summary>
    /// Contains all tutorial videos.
    /// </summary>
    public class Tutorials {
        /// The tutorial for the application [Smart Connect Configurator]
        /// <summary>
        /// Gets the tutorial for the application [Smart Connect Configurator].
        /// </summary>
        /// <value>The tutorial for the application [Smart Connect Configurator].</value>
        public static Video SmartConnectConfigurator_Tutorial { 
            // A new Video instance is created on every read, so callers never share one object.
            // The meaning of the number 7 is not shown here.
            get { 
                return new Video (7, "SmartConnectConfigurator_Tutorial");    
            } 
        }
    }
}
