/*
 * Holds a shared 60-second time span for capturing a window.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    public class OperationTimouts
	{
        public static readonly TimeSpan CaptureWindowTimeout = TimeSpan.FromSeconds(60);
	}
}
