using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Silverlight.SCConfigurator.Common.Converters
{
    /// <summary>
    /// The text a system-variable source shows in the field mapping (the variable's name).
    /// </summary>
    public static class DWSystemVariableValueToNameConverter
    {
        public static string Convert(DWSystemVariableName name)
        {
            return name.ToString();
        }
    }
}
