/*
 * Reads the screen's horizontal and vertical DPI through a Graphics for the desktop; each Instance
 * call measures again and truncates the values to uint.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
  public class DesktopInformation
  {
    public uint HorizontalDpi { get; set; }
    public uint VerticalDpi { get; set; }

    public static DesktopInformation Instance()
    {
      using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
      {
        return new DesktopInformation { HorizontalDpi = (uint)graphics.DpiX, VerticalDpi = (uint)graphics.DpiY };
      }
    }
  }
}
