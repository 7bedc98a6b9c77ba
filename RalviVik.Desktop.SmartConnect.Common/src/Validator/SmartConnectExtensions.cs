/*
 * Reads a configuration's resizability from the face layout's ApplyWhenDifferentSize flag by
 * walking a fixed chain of nested properties.
 */
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
    public static class SmartConnectExtensions
    {
        public static bool IsResizable(this SmartConnectConfiguration configuration)
        {
            return configuration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.ApplyWhenDifferentSize;
        }
    }
}
