// Stands in for the TextGRAB SDK's COM interop (TextGRABSDKLib): the text-capture engine that
// 035's TextGrabber and NativeGrabber drive. Written from those callers. No licence is ever
// accepted here, so the engine refuses to capture, as an unlicensed engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TextGRABSDKLib
{
    public interface ITextGRABSDK
    {
        void SetLicense(string user, string key);

        void GetHardwareID(out string hardwareID);

        void SetCaptureTimeout(int seconds, out int timeoutInMilliseconds);

        void CaptureTextSnapshot(int hWnd, out TextSnapshot snapshot);
    }

    public class TextGRABSDK : ITextGRABSDK
    {
        private const int E_NOT_LICENSED = unchecked((int)0x80040154);

        public void SetLicense(string user, string key)
        {
            throw new COMException("The licence was refused.", E_NOT_LICENSED);
        }

        public void GetHardwareID(out string hardwareID)
        {
            hardwareID = Environment.MachineName;
        }

        public void SetCaptureTimeout(int seconds, out int timeoutInMilliseconds)
        {
            timeoutInMilliseconds = seconds * 1000;
        }

        public void CaptureTextSnapshot(int hWnd, out TextSnapshot snapshot)
        {
            throw new COMException("No licence is set.", E_NOT_LICENSED);
        }
    }

    /// <summary>
    /// The text items of one captured window.
    /// </summary>
    public class TextSnapshot : IEnumerable
    {
        private readonly List<TextItem> items = new List<TextItem>();

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class TextItem
    {
        public tagRECT Bounds { get; set; }

        public string text { get; set; }

        /// <summary>
        /// One width per character, as an int array in a VARIANT.
        /// </summary>
        public object CharactersWidth { get; set; }
    }

    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
