/*
 * Makes unique .bmp names: a fixed prefix plus a GUID written as 32 hex digits.
 */
using System;

namespace RalviVik.Desktop.CaptureService.Contract
{
    public static class Helper
    {
        public static string GetTempFileName()
        {
            return Constants.DWScannerIdentifier + Guid.NewGuid().ToString("N") + ".bmp";
        }
    }
}
