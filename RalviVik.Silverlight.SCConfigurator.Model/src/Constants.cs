/*
 * Length limits used by the model: 50 for configuration names and 256 for title-match strings.
 */
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Silverlight.SCConfigurator.Model
{
    public class Constants
    {
        public const int CONFIG_NAME_MAX_LENGHT = 50;
        public const int TITLEMATCH_STRING_MAX_LENGHT = 256;
    }
}
