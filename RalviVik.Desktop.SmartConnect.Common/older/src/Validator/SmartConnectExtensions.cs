/*
 * Treats a configuration as resizable exactly when its single face layout's ApplyWhenDifferentSize
 * flag is set, reached through Body, Layout and Faces.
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
