using System;

namespace RalviVik.Desktop.SmartConnect.Grabber
{
	/// <summary>
	/// Holds one SDK instance, licensed and given a capture timeout when constructed.
	/// </summary>
	public class TextGrabber
    {


        TextGRABSDKLib.ITextGRABSDK _textGRABCore;
        

        /// <summary>
        /// Replace company name and key with license provided by I.R.I.S
        /// </summary>
        /// <param name="user">Company name</param>
        /// <param name="key">License key</param>
        /// <returns>true on success, false on error</returns>
        public Boolean SetupLicense(string user, string key)
        {
            Boolean success = true; 
            // Only a COM error becomes false; other exceptions still propagate.
            try
            {
                _textGRABCore.SetLicense(user, key);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                success = false; 
            }
            return success; 
        }
        


		private string hardwareID; 
		public TextGrabber()
		{
			_textGRABCore = new TextGRABSDKLib.TextGRABSDK(); 
			_textGRABCore.GetHardwareID(out hardwareID);
            // The result is ignored, so construction succeeds even if licensing fails.
            SetupLicense("Example Company", "YOUR-LICENSE-KEY");
			int timeoutInMilliseconds; 
			// The SDK reports the resulting timeout in milliseconds; it is not kept.
			_textGRABCore.SetCaptureTimeout(5, out timeoutInMilliseconds); 
		}

		/// <summary>
		/// SDK instance for text captures
		/// </summary>
		public TextGRABSDKLib.ITextGRABSDK Grabber
		{
			get { return _textGRABCore; }
		}
	}
}
