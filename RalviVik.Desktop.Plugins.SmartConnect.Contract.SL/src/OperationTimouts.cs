/*
 * Holds a sixty-second limit named for the capture-window operation.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    public class OperationTimouts
    {
        public static readonly TimeSpan CaptureWindowTimeout = TimeSpan.FromSeconds(60);
    }
}
