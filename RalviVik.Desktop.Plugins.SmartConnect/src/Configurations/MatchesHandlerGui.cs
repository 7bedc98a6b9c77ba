/*
 * Lets the user pick one match when a configuration fits several windows. It does this with a
 * modal, topmost dialog on the dispatcher thread, where each candidate is shown with a screenshot
 * thumbnail. FillMatchesWithThumbnail is an iterator, so screenshots are taken only when the
 * sequence is enumerated, not when it is assigned. If the sequence is enumerated again, every
 * window is captured again. The chosen match and the dialog outcome come back as a KeyValuePair
 * from the dispatcher call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using RalviVik.Desktop.Plugins.SmartConnect.ViewModels;
using RalviVik.Desktop.Plugins.SmartConnect.Views;
using RalviVik.Desktop.SmartConnect.Grabber.Utils;
using RalviVik.Wpf.Controls;

namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations
{
	public class MatchesHandlerGui : IMultipleMatchesHandler
	{
		#region IMultipleMatchesHandler Members

		/// <summary>
		/// Returns true only when ShowDialog returned true; selectedMatch is the view model's
		/// SelectedMatch whatever the dialog result was.
		/// </summary>
		public bool HandleMultipleMatches(IEnumerable<ConfigurationWindowCombination> matches, out ConfigurationWindowCombination selectedMatch)
		{
			var dispatcher = ApplicationHolder.RetrieveDispatcher();
			matches = FillMatchesWithThumbnail(matches);

			// The dialog has a fixed width of 596 and sizes its height to its content, up to a
			// maximum of 600.
			var result = 	(KeyValuePair<ConfigurationWindowCombination, bool>)dispatcher.Invoke(new Func<KeyValuePair<ConfigurationWindowCombination, bool>>(() => {
            //Create view
            var dialog = new DWWindow
            {
                Title = Properties.Resources.MessageBoxTitle.ToUpper(),
                Topmost = true,
                ResizeMode = System.Windows.ResizeMode.NoResize,
                ShowInTaskbar = false,
                IsMovable = false,
                WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                SizeToContent = System.Windows.SizeToContent.Height,
                Width = 596,
                MaxHeight = 600
            };
            var view = new MultipleMatchingView(new MultipleMachingViewModel(matches), dialog);
            dialog.Content = view;

            //Show to user
            var dialogResult = dialog.ShowDialog();

            //Return result
            return new KeyValuePair<ConfigurationWindowCombination, bool>(((MultipleMachingViewModel)view.DataContext).Model.SelectedMatch, dialogResult.HasValue && dialogResult.Value);
        }));

			selectedMatch = result.Key;
			return result.Value;
		}

		#endregion

		private IEnumerable<ConfigurationWindowCombination> FillMatchesWithThumbnail(IEnumerable<ConfigurationWindowCombination> matches)
		{
			foreach (var match in matches)
			{
				var screenshot = ScreenShotHelper.CaptureWindow(match.WindowInfo.hWnd, 500);
				// The thumbnail is written onto the match object itself, so any holder of the same
				// object sees it.
				match.Thumbnail = GetBitmapSource(screenshot);
				yield return match;
			}
		}

		/// <summary>
		/// Frees the HBITMAP that GetBitmapSource obtains from GetHbitmap.
		/// </summary>
		[DllImport("gdi32.dll")]
		private static extern bool DeleteObject(IntPtr hObject);

		private BitmapSource GetBitmapSource(Bitmap source)
		{
			// GetHbitmap creates a GDI bitmap handle that is released once the BitmapSource is built.
			var bitmapHandle = source.GetHbitmap();
			try
			{
				// An empty Int32Rect converts the whole bitmap, and a zero palette handle means no
				// palette is supplied.
				return Imaging.CreateBitmapSourceFromHBitmap(bitmapHandle, System.IntPtr.Zero, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
			}
			finally
			{
				DeleteObject(bitmapHandle);
			}
		}
	}
}
