/*
 * Carries an acquisition outcome, either Completed or Canceled, to event handlers.
 */
using System;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Pages.ScanPreviewPage {
   public class AcquisitionStateChangedEventArgs : EventArgs
   {
      public enum AcquisitionState
      {
         Completed,
         Canceled,
      }
      /// <summary>
      /// Only the constructor sets this, so handlers can read it but not change it.
      /// </summary>
      public AcquisitionState State { get; private set; }

      public AcquisitionStateChangedEventArgs(AcquisitionState state)
      {
         this.State = state;
      }
   }
}
