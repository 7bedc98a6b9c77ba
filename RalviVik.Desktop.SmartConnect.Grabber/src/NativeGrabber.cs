/*
 * Builds one Textshot of positioned text boxes for a root window and the windows beneath it, using
 * the TextGRAB SDK that a TextGrabber instance holds. GetTextShot collects the root's descendant
 * windows that belong to other processes. It maps each one to the window
 * GrabbingTools.GetAnchestorInSameProcess returns for it and captures each distinct result once.
 * Each capture gives boxes relative to that window's own top-left corner. GetTextShot shifts them
 * by the window's offset from the root and appends them to the root's collection, so every box
 * ends up in root coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalviVik.WindowsApi;
using RalviVik.WindowsApi.Utils;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Desktop.SmartConnect.Common;

namespace RalviVik.Desktop.SmartConnect.Grabber
{
    public class NativeGrabber : IGrabber
    {
        /// <summary>
        /// Created once in the constructor and shared by every capture this instance makes.
        /// </summary>
        readonly TextGrabber tg;


        public NativeGrabber()
        {
            tg = new TextGrabber();
        }

        /// <summary>
        /// Returns native text information for a specific window.
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        private Textshot GetNativeTextshotOfSingleWindow(IntPtr hWnd)
        {
            TextGRABSDKLib.TextSnapshot myTextSnapshot = null;
            tg.Grabber.CaptureTextSnapshot((int)hWnd, out myTextSnapshot);

            // necessary to remember active window offset
            WindowInformation winInfo = WindowInformation.Create(hWnd);


            // Bounds become window-relative: phrase bounds (120, 50, 200, 66) in a window at left
            // 100, top 40 give Left 20, Top 10, Width 80, Height 16. CharacterWidths are joined by
            // single spaces, so [7, 8, 6] becomes "7 8 6", and an empty array becomes an empty
            // string.
            var stringBoxes = from phrase 
                              in myTextSnapshot.OfType<TextGRABSDKLib.TextItem>() 
                              select new StringBox 
                              { 
                                  BoundingBox = new DWRectangle 
                                  {
                                      Left = phrase.Bounds.left - winInfo.BoundingBox.left,
                                      Top = phrase.Bounds.top - winInfo.BoundingBox.top,
                                      Height = (phrase.Bounds.bottom - phrase.Bounds.top),
                                      Width = (phrase.Bounds.right - phrase.Bounds.left)
                                  }, 
                                  Text = phrase.text,
                                  CharacterWidths = ((int[])phrase.CharactersWidth).Aggregate(
                                    new StringBuilder(), 
                                    (sb, i) => sb.Append(i.ToString()).Append(" "), 
                                    sb => sb.ToString().Trim())
                              };
            
            var textshot = new Textshot 
            { 
                StringBoxes = stringBoxes.ToObservableCollection()
            };
            return textshot;

        }


        public TextshotResult GetTextShot(IntPtr hWndRoot)
        {
            // Windows owned by the current process are left out of the capture.
            IntPtr[] hWnds = WindowsHelper.GetDescendantWindows(hWndRoot)
                .Where((hWnd) => { return GrabbingTools.GetWindowProcessId(hWnd) != System.Diagnostics.Process.GetCurrentProcess().Id; })
                .ToArray();

            RECT rootRect;
            UserAPI.GetWindowRect(hWndRoot, out rootRect);

            Textshot rootTextshot = this.GetNativeTextshotOfSingleWindow(hWndRoot);
            // Seeding the set with the root stops a window whose ancestor resolves to the root
            // from being captured a second time.
            HashSet<IntPtr> knownWindows = new HashSet<IntPtr>();
            knownWindows.Add(hWndRoot);
            foreach (var tempHWnd in hWnds)
            {
                var anchestor = GrabbingTools.GetAnchestorInSameProcess(tempHWnd, hWndRoot);
                if (!knownWindows.Contains(anchestor))
                {

                    knownWindows.Add(anchestor);
                    var textshot = this.GetNativeTextshotOfSingleWindow(anchestor);

                    RECT rect;
                    UserAPI.GetWindowRect(anchestor, out rect);
                    // Example: an ancestor whose left edge is at 300, under a root at 100, gives
                    // xOffset 200, so a box at Left 20 moves to 220. The root's own boxes are not
                    // shifted.
                    var xOffset = rect.left - rootRect.left;
                    var yOffset = rect.top - rootRect.top;

                    foreach (var stringBox in textshot.StringBoxes)
                    {
                        stringBox.BoundingBox.Left += xOffset;
                        stringBox.BoundingBox.Top += yOffset;
                        // Boxes are changed in place and moved into the root's collection, which
                        // becomes the combined result.
                        rootTextshot.StringBoxes.Add(stringBox);
                    }
                }
            }
            var textshotResult = new TextshotResult();
            textshotResult.Textshot = rootTextshot;
            return textshotResult;
        }
    }
}
