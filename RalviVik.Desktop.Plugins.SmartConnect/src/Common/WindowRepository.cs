/*
 * Remembers the title of each captioned window it has seen and reports windows that are new or
 * whose title changed. GetNewOrChangedWindows is lazy: it reads the window list on first
 * enumeration and updates the cache only for handles actually consumed. Entries for closed windows
 * stay until RemoveWindow or Clear. For example, a first full pass yields every window, and a
 * second yields only those opened or renamed since.
 */
using RalviVik.WindowsApi;
using RalviVik.WindowsApi.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
  public class WindowRepository
  {
    Dictionary<IntPtr, string> windows2Title = new Dictionary<IntPtr, string>();
   
    public static List<IntPtr> ReadAllWindows()
    {
      return WindowsHelper.GetCaptionedWindowsDeep(IntPtr.Zero).ToList();
    }

    public void RemoveWindow(IntPtr hwnd)
    {
      windows2Title.Remove(hwnd);
    }

    public IEnumerable<IntPtr> GetNewOrChangedWindows()
    {
      List<IntPtr> handles = ReadAllWindows();
      foreach (var whnd in handles)
      {
        var title = UserAPI.GetWindowText(whnd);
       
        string value;
        if (!windows2Title.TryGetValue(whnd, out value))
        {
 
          windows2Title.Add(whnd, title);
          yield return whnd;
          continue;
        }
        if (value.Equals(title))
        {
          continue;
        }
        // The stored title is replaced so that the next pass compares against the new one.
        if (windows2Title.ContainsKey(whnd))
        {
          windows2Title.Remove(whnd);
        }
        windows2Title.Add(whnd, title);
        yield return whnd;
      }
    }

    
    public void Clear() 
    {
      windows2Title.Clear();
    }
  }
}
