using System;
using System.Linq;
using System.Text;
using RalviVik.WindowsApi;
using RalviVik.WindowsApi.Utils;

namespace RalviVik.Desktop.SmartConnect.Grabber
{
    /// <summary>
    /// Helpers the grabbers share for walking windows and shaping grabbed text.
    /// </summary>
    public static class GrabbingTools
    {
        public static int GetWindowProcessId(IntPtr hWnd)
        {
            long processId;
            UserAPI.GetWindowThreadProcessId(hWnd, out processId);
            return (int)processId;
        }

        /// <summary>
        /// The topmost ancestor of hWnd that still belongs to hWnd's process, stopping at
        /// hWndRoot; a window of the root's process therefore maps to the root.
        /// </summary>
        public static IntPtr GetAnchestorInSameProcess(IntPtr hWnd, IntPtr hWndRoot)
        {
            int processId = GetWindowProcessId(hWnd);
            IntPtr result = hWnd;
            foreach (var anchestor in WindowsHelper.GetAnchestors(hWnd))
            {
                if (GetWindowProcessId(anchestor) != processId)
                {
                    break;
                }
                result = anchestor;
                if (anchestor == hWndRoot)
                {
                    break;
                }
            }
            return result;
        }

        public static string RemoveControlCharacters(string text)
        {
            if (text == null)
            {
                return null;
            }
            return new string(text.Where(c => !char.IsControl(c)).ToArray());
        }

        /// <summary>
        /// One "0" per character, separated by single spaces ("abc" gives "0 0 0"): the scraper
        /// reports no character widths.
        /// </summary>
        public static string GetLetterWidth(string word)
        {
            if (string.IsNullOrEmpty(word))
            {
                return string.Empty;
            }
            var widths = new StringBuilder();
            foreach (char c in word)
            {
                widths.Append("0 ");
            }
            return widths.ToString().Trim();
        }
    }
}
