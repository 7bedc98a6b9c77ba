/*
 * Runs diagnostic requests against desktop windows and processes as a WCF service and shows each
 * result to the user, mostly by writing text to a temporary file and opening it. Several
 * operations that take a window handle open an interactive window picker when given zero, while
 * the hierarchy walk throws instead. Screenshots, textshots and face sample renditions go through
 * a save dialog rather than a temp file. Message debugging spans calls: EnableMessageDebugging
 * starts a named-pipe server task that logs messages sent by a hook, then installs the hook either
 * in-process (x86) or through the hook service client (x64). DisableMessageDebugging cancels the
 * shared CancellationTokenSource, which stops both the pipe loop and the x86 hook task.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Pipes;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using System.ServiceModel;
using System.Reflection;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.Desktop.SmartConnect.Grabber;
using RalviVik.Desktop.SmartConnect.Grabber.Utils;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Grabber;
using RalviVik.Desktop.Plugins.SmartConnect.Properties;
using RalviVik.Desktop.Plugins.SmartConnect.Views;
using RalviVik.WindowsApi;
using RalviVik.WindowsApi.Utils;
using RalviVik.Desktop.Logging;

namespace RalviVik.Desktop.Plugins.SmartConnect
{
    /// <summary>
    /// One service object serves every call and calls run one at a time, so the debugging flags and
    /// the token source below are shared state across requests.
    /// </summary>
    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Single, InstanceContextMode = InstanceContextMode.Single)]
    internal class SmartConnectDbgService : ISmartConnectDbgService
    {
        /// <summary>
        /// Each flag marks which hook variant is active. EnableMessageDebugging returns early while
        /// either is set, so only one debugging session runs at a time.
        /// </summary>
        private bool isDebugHookingX86;
        private bool isDebugHookingX64;
        /// <summary>
        /// Created by EnableMessageDebugging and read by the pipe server task, the x86 hook task
        /// and DisableMessageDebugging. The x86 task disposes it and sets it to null when it ends.
        /// </summary>
        private CancellationTokenSource tokenSource;
        private static ILogger logger = Logger.GetLogger(typeof(SmartConnectDbgService));
        /// <summary>
        /// Bit mask tested against the extended style in RetrieveWindowInformation, where the
        /// window counts as an MDI child only when this bit is set.
        /// </summary>
        private static long WS_EX_MDICHILD = (long)0x00000040L;
        private const long WS_CAPTION = 0x00C00000L;
        private const long WS_SYSMENU = 0x00080000L;
        private const long WS_EX_APPWINDOW = 0x00040000L;

        /// <summary>
        /// Native hook entry point using the cdecl convention; it is called only for targets that
        /// the hook service reports as not 64-bit.
        /// </summary>
        [DllImport("RalviVik.Desktop.SmartConnect.Hook.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool CreateDebuggingHook(IntPtr hWndTarget);
        [DllImport("RalviVik.Desktop.SmartConnect.Hook.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool RemoveDebuggingHook();
        /// <summary>
        /// Declared with a uint out parameter, for use by RetrieveWindowInformation.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        /// <summary>
        /// Returns the dispatcher that runs the window picker dialog. It is called anew each time a
        /// handle has to come from the user.
        /// </summary>
        public Func<IDispatcher> DispatcherReriever { get; private set; }

        public SmartConnectDbgService(Func<IDispatcher> dispatcherReriever)
        {
            this.DispatcherReriever = dispatcherReriever;
        }

        /// <summary>
        /// Lists every top-level window as a hex handle and its title. Any exception replaces the
        /// report with its own text.
        /// </summary>
        public void RetrieveTopLevelWindows(bool omitEmptyTitleWindows)
        {
            try
            {
                var windowsEnumerator = WindowsHelper.GetTopLevelWindows();
                var sb = new StringBuilder();
                sb.AppendFormatNewLine("Request 'RetrieveTopLevelWindows'; Params: omitEmptyTitleWindows '{0}'; DateTime: '{1}'", omitEmptyTitleWindows, DateTime.Now.ToString());
                sb.AppendLine();
                foreach (var window in windowsEnumerator)
                {
                    var windowInfo = WindowInformation.Create(window);
                    // With omitEmptyTitleWindows true, a window whose title is null or empty is
                    // dropped; with false it is listed as title "".
                    if (!omitEmptyTitleWindows || !string.IsNullOrEmpty(windowInfo.Title))
                    {
                        sb.AppendFormatNewLine("hwnd 0x{0} - title: \"{1}\"", windowInfo.hWnd.ToString("X"), windowInfo.Title);
                    }
                }
                WriteOpenTextFile(sb.ToString());
            }
            catch (Exception e)
            {
                WriteOpenTextFile(e.ToString());
            }
        }

        /// <summary>
        /// The id arrives as a string. A non-numeric value makes int.Parse throw, and an id with no
        /// running process makes GetProcessById throw, so the exception text is shown instead of a
        /// report.
        /// </summary>
        public void RetrieveWindowsOfProcess(string processId)
        {
            try
            {
                var processIdValue = int.Parse(processId);
                var process = Process.GetProcessById(processIdValue);
                var sb = new StringBuilder();
                sb.AppendFormatNewLine("Request 'RetrieveWindowsOfProcess'; Params: processId '{0}'; DateTime: '{1}'", processIdValue, DateTime.Now.ToString());
                sb.AppendFormatNewLine("ProcessName: '{0}', MainWindowTitle '{1}', SessionId '{2}'", process.ProcessName, process.MainWindowTitle, process.SessionId);
                sb.AppendLine();

                var windowsEnumerator = WindowsHelper.GetTopLevelWindows();
                foreach (var window in windowsEnumerator)
                {
                    var windowInfo = WindowInformation.Create(window);
                    // A top-level window is listed only when the process id of its creating thread
                    // equals the parsed id.
                    long pid = 0;
                    UserAPI.GetWindowThreadProcessId(windowInfo.hWnd, out pid);
                    if (pid == processIdValue)
                    {
                        sb.AppendFormatNewLine("hwnd 0x{0} - title: \"{1}\"", windowInfo.hWnd.ToString("X"), windowInfo.Title);
                    }
                }
                WriteOpenTextFile(sb.ToString());
            }
            catch (Exception e)
            {
                WriteOpenTextFile(e.ToString());
            }
        }

        /// <summary>
        /// Delegates the report to the PDC helper executable found in the same folder as this
        /// assembly. The original id string is passed as its argument, and its UTF-8 standard
        /// output is shown unchanged.
        /// </summary>
        public void RetrieveProcessInformation(string processId)
        {
            try
            {
                var processIdValue = int.Parse(processId);
                // GetProcessById throws for an id with no running process, so the helper starts
                // only for an id that exists at this point.
                var process = Process.GetProcessById(processIdValue);
                var fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                var directory = fileInfo.DirectoryName;
                var startInfo = new ProcessStartInfo(Path.Combine(directory, "RalviVik.Desktop.SmartConnect.PDC.exe"), processId)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    StandardOutputEncoding = Encoding.UTF8,
                    CreateNoWindow = true
                };
                var p = Process.Start(startInfo);
                // ReadToEnd blocks until the helper closes its standard output.
                var data = p.StandardOutput.ReadToEnd();
                WriteOpenTextFile(data);
            }
            catch (Exception e)
            {
                WriteOpenTextFile(e.ToString());
            }
        }

        /// <summary>
        /// Reports title, visibility, raw styles, size, normal placement and the owning process for
        /// one window. A zero handle is replaced by the window the user picks.
        /// </summary>
        public void RetrieveWindowInformation(IntPtr hwnd)
        {
            try
            {
                if (hwnd == IntPtr.Zero)
                {
                    hwnd = this.GetHwndFromUserOrThrow();
                }

                var sb = new StringBuilder();
                sb.AppendFormatNewLine("Request 'RetrieveWindowInformation'; Params: hwnd '{0}'; DateTime: '{1}'", hwnd.ToString("X"), DateTime.Now.ToString());
                sb.AppendLine();
                sb.AppendFormatNewLine("window title: {0}", UserAPI.GetWindowText(hwnd));
                sb.AppendFormatNewLine("window is real: {0}", WindowsHelper.IsRealWindow(hwnd));
                sb.AppendFormatNewLine("window is visible: {0}", UserAPI.IsWindowVisible(hwnd));
                long winStyle = UserAPI.GetWindowLong(hwnd, UserAPI.GWL_STYLE);
                sb.AppendFormatNewLine("window GWL_STYLE: {0}", winStyle);
                // True when either the caption bits or the system menu bit are set. For example, a
                // style of 0x16CF0000 ANDed with 0x00C80000 gives 0x00C80000, so it prints True.
                sb.AppendFormatNewLine("Window matches WS style criteria: {0}", ((winStyle & (WS_CAPTION | WS_SYSMENU)) != 0));
                long exStyle = UserAPI.GetWindowLong(hwnd, UserAPI.GWL_EXSTYLE);
                sb.AppendFormatNewLine("window GWL_EXSTYLE: {0}", exStyle);
                sb.AppendFormatNewLine("window matches WS EX style criteria: {0}", ((exStyle & WS_EX_APPWINDOW) != 0));
                sb.AppendFormatNewLine("window is MDI child: {0}", ((exStyle & WS_EX_MDICHILD) == WS_EX_MDICHILD));
                var winInfo = WindowInformation.Create(hwnd);
                sb.AppendFormatNewLine("window information width: {0}", winInfo.Width);
                sb.AppendFormatNewLine("window information height: {0}", winInfo.Height);
                var winPlacement = UserAPI.WINDOWPLACEMENT.Create();
                UserAPI.GetWindowPlacement(hwnd, ref winPlacement);
                sb.AppendFormatNewLine("normal postion left: {0}", winPlacement.NormalPosition.left);
                sb.AppendFormatNewLine("normal postion right: {0}", winPlacement.NormalPosition.right);
                sb.AppendFormatNewLine("normal postion top: {0}", winPlacement.NormalPosition.top);
                sb.AppendFormatNewLine("normal postion bottom: {0}", winPlacement.NormalPosition.bottom);
                // A normal position with left 100 and right 100 has width 0 and prints False; only
                // a positive width or height counts as ok.
                sb.AppendFormatNewLine("window horzontal postion ok: {0}", (winPlacement.NormalPosition.right - winPlacement.NormalPosition.left) > 0);
                sb.AppendFormatNewLine("window vertical postion ok: {0}", (winPlacement.NormalPosition.bottom - winPlacement.NormalPosition.top) > 0);
                uint pid;
                GetWindowThreadProcessId(hwnd, out pid);
                sb.AppendFormatNewLine("window is hosted in process with id: {0}", pid);
                Process process;
                // The inner try keeps a failure to open the owning process down to one error line
                // instead of replacing the whole report.
                try
                {
                    // A pid of 0 means no owning process was found, so the process name line is
                    // skipped.
                    if (pid > 0)
                    {
                        process = Process.GetProcessById((int)pid);

                        if (process != null)
                        {
                            sb.AppendFormatNewLine("window is hosted in process with name: {0}", process.ProcessName);
                            process.Dispose();
                        }
                    }
                }
                catch (Exception exception)
                {
                    sb.AppendFormatNewLine("error: unable to identify hosting process - {0}", exception.Message);
                }
                WriteOpenTextFile(sb.ToString());
            }
            catch (Exception e)
            {
                WriteOpenTextFile(e.ToString());
            }
        }

        /// <summary>
        /// Walks upward from a window through GA_PARENT ancestors and lists each level. A zero
        /// handle throws NoValidHandleException, which is caught and shown, with no picker offered.
        /// </summary>
        public void RetrieveWindowHierarchy(IntPtr hwnd)
        {
            try
            {
                if (hwnd == IntPtr.Zero)
                {
                    throw new NoValidHandleException();
                }

                var sb = new StringBuilder();
                sb.AppendFormatNewLine("Request 'RetrieveWindowHierarchy'; Params: hwnd '{0}'; DateTime: '{1}'", hwnd.ToString("X"), DateTime.Now.ToString());
                sb.AppendFormatNewLine("Root window has hwnd '{0}'", UserAPI.GetAncestor(hwnd, Messages.GA_ROOT).ToString("X"));
                sb.AppendFormatNewLine("RootOwner window has hwnd '{0}'", UserAPI.GetAncestor(hwnd, Messages.GA_ROOTOWNER).ToString("X"));
                sb.AppendFormatNewLine("Chosen start window - hwnd: '{0}', title: '{1}'", hwnd.ToString("X"), UserAPI.GetWindowText(hwnd));

                // Depth counts parent levels. When it reaches 100 the loop stops before printing
                // that level, so at most 99 parent lines appear.
                int depth = 0;
                while (true)
                {
                    // The walk ends at a zero handle, at a window whose grandparent is a desktop
                    // shell window, or at a window below the taskbar.
                    hwnd = UserAPI.GetAncestor(hwnd, Messages.GA_PARENT);
                    if (hwnd == IntPtr.Zero)
                    {
                        sb.AppendFormatNewLine("END of hierarchy because handle is zero or null.");
                        break;
                    }
                    else if (IsProgmanWindow(hwnd))
                    {
                        sb.AppendFormatNewLine("END of hierarchy because progman window found.");
                        break;
                    }
                    else if (IsShellTrayWindow(hwnd))
                    {
                        sb.AppendFormatNewLine("END of hierarchy because shell tray window.");
                        break;
                    }
                    else
                    {
                        depth++;
                        if (depth >= 100)
                        {
                            sb.AppendFormatNewLine("END of hierarchy because max hierarchy depth is reached.");
                            break;
                        }
                        sb.AppendFormatNewLine("Parent level: {0}, hwnd: '{1}', title: '{2}'", depth, hwnd.ToString("X"), UserAPI.GetWindowText(hwnd));
                    }
                }
                WriteOpenTextFile(sb.ToString());
            }
            catch (Exception e)
            {
                WriteOpenTextFile(e.ToString());
            }
        }

        /// <summary>
        /// Checks the class of the window's grandparent rather than the window itself. The result
        /// is true for "Progman" or "WorkerW".
        /// </summary>
        private static bool IsProgmanWindow(IntPtr hwnd)
        {
            IntPtr parent = UserAPI.GetParent(UserAPI.GetParent(hwnd));
            string className = UserAPI.GetClassName(parent);
            return "Progman".Equals(className) || "WorkerW".Equals(className);
        }

        /// <summary>
        /// True when any ancestor returned by WindowsHelper.GetAnchestors has the taskbar class
        /// "Shell_TrayWnd".
        /// </summary>
        private static bool IsShellTrayWindow(IntPtr hwnd)
        {
            var anchestors = WindowsHelper.GetAnchestors(hwnd);
            foreach (var anchestor in anchestors)
            {
                var className = UserAPI.GetClassName(anchestor);
                if ("Shell_TrayWnd".Equals(className))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Captures the window image and offers to save it as PNG. If the user cancels the dialog,
        /// nothing is written.
        /// </summary>
        public void MakeScreenshot(IntPtr hwnd)
        {
            try
            {
                if (hwnd == IntPtr.Zero)
                {
                    hwnd = this.GetHwndFromUserOrThrow();
                }

                // The using spans the dialog call, so the bitmap stays alive while the save
                // callback runs and is disposed afterwards.
                using (var bmpScreenshot = hwnd.CaptureWindow(500))
                    SaveUsingDialog("PNG Image|*.png",
                        (path) => { bmpScreenshot.Save(path, ImageFormat.Png); }
                    );
            }
            catch (Exception e)
            {
                WriteOpenTextFile(e.ToString());
            }
        }

        /// <summary>
        /// Extracts text boxes from a window with the chosen toolkit. They are saved either as an
        /// HTML page built by XSLT or as a PNG drawing of the boxes.
        /// </summary>
        public void MakeTextShot(IntPtr hwnd, ExtractionToolkit toolkit, bool isHtmlOutput)
        {
            try
            {
                if (hwnd == IntPtr.Zero)
                {
                    hwnd = this.GetHwndFromUserOrThrow();
                }

                // The window is raised before the grabber is built; the grabber's capture delegate
                // captures the same handle.
                hwnd.BringWindowToFront();
                var grabber = CreateGrabber(toolkit, hwnd);
                var textshot = grabber.GetTextShot(hwnd);
                if (isHtmlOutput)
                {
                    SaveUsingDialog("Html Page|*.html",
                        (path) => { SaveTextshotAsHtml(textshot.Textshot, path); }
                    );
                }
                else
                {
                    SaveUsingDialog("PNG Image|*.png",
                        (path) => { SaveTestshotAsImage(hwnd, textshot.Textshot, path); }
                    );
                }
            }
            catch (Exception e)
            {
                WriteOpenTextFile(e.ToString());
            }
        }

        /// <summary>
        /// Runs the capture wizard for the chosen engine and draws the result onto the captured
        /// image. The client area is outlined in black, each string box in red, and its text is
        /// drawn at the box's top-left corner. The picture is offered for saving as PNG.
        /// </summary>
        public void CreateFaceSampleRendition(ExtractionToolkit toolkit)
        {
            try
            {
                // The start time is recorded before capturing, as GetHwndFromUserOrThrow also
                // does.
                ApplicationHolder.StartOfLastCaptureScreenOperation = System.DateTime.Now;
                var engine = ConvertToEngineEnum(toolkit);
                var wz = new CaptureWizard(engine, null);
                var worker = new WindowCaptureWorker(wz);
                var face = worker.Work();
                if (face == null)
                {
                    throw new Exception("Result of capture operation was null.");
                }
                // The cast exposes ClientArea. A sample of another type throws
                // InvalidCastException, which is caught and shown.
                var info = (FaceSampleMetaData)face.FaceSample;
                var faceSample = face.FaceSample;
                using (var stream = new MemoryStream(faceSample.Image.Data))
                using (var bmp = Image.FromStream(stream))
                using (var graphics = Graphics.FromImage(bmp))
                {
                    var font = new Font(FontFamily.GenericSansSerif, 7.0f, FontStyle.Regular);
                    var brush = new SolidBrush(Color.Black);
                    graphics.DrawRectangle(new Pen(Color.Black), new Rectangle(new Point((int)info.ClientArea.Left, (int)info.ClientArea.Top), new Size((int)info.ClientArea.Width, (int)info.ClientArea.Height)));
                    var pen = new Pen(Color.Red, 2.0f);
                    // All box outlines are drawn before any text, so a later outline never lies
                    // over text drawn earlier.
                    var rects = faceSample.Textshot.StringBoxes.Select(x => x.BoundingBox.ToRectangle()).ToArray();
                    foreach (var rect in rects)
                    {
                        graphics.DrawRectangle(pen, rect);
                    }
                    foreach (var stringBox in faceSample.Textshot.StringBoxes)
                    {
                        graphics.DrawString(stringBox.Text, font, brush, (float)stringBox.BoundingBox.Left, (float)stringBox.BoundingBox.Top);
                    }
                    SaveUsingDialog("PNG Image|*.png",
                        (path) => { bmp.Save(path, ImageFormat.Png); }
                    );
                }
            }
            catch (Exception e)
            {
                WriteOpenTextFile(e.ToString());
            }
        }

        /// <summary>
        /// Sends a copy command to the window and shows the clipboard text with all line breaks
        /// removed, so "a\r\nb" becomes "ab".
        /// </summary>
        public void ExtractViaClipboard(IntPtr hwnd, TechMethod method)
        {
            // The static copy technology is saved here and restored in finally, so the override
            // lasts only for this call, even when it fails. A method value matching none of the
            // branches keeps the current technology.
            var sendCopyCommandTechnology = ClipboardCopier.sendCopyCommandTechnology;
            try
            {
                if (method == TechMethod.Internal)
                {
                    ClipboardCopier.sendCopyCommandTechnology = ClipboardCopier.SendCopyCommandTechnology.Internal;
                }
                else if (method == TechMethod.InternalEx)
                {
                    ClipboardCopier.sendCopyCommandTechnology = ClipboardCopier.SendCopyCommandTechnology.InternalEx;
                }
                else if (method == TechMethod.External)
                {
                    ClipboardCopier.sendCopyCommandTechnology = ClipboardCopier.SendCopyCommandTechnology.External;
                }
                ClipboardCopier.SendCopyCommand(hwnd);
                var selectedText = Clipboard.GetText() ?? string.Empty;
                selectedText = selectedText.Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
                WriteOpenTextFile(selectedText);
            }
            catch (Exception e)
            {
                WriteOpenTextFile(e.ToString());
            }
            finally
            {
                ClipboardCopier.sendCopyCommandTechnology = sendCopyCommandTechnology;
            }
        }

        /// <summary>
        /// Does nothing while a session is active. Otherwise it starts the pipe server task first
        /// and then picks the hook variant from the target's bitness as reported by the hook
        /// service.
        /// </summary>
        public void EnableMessageDebugging(IntPtr targetHwnd)
        {
            if (this.isDebugHookingX86 || this.isDebugHookingX64)
            {
                return;
            }

            tokenSource = new CancellationTokenSource();
            Task.Factory.StartNew(() => HostDbgPipe(), tokenSource.Token);
            // The pipe server is given up to five seconds before either hook is installed. Sleep
            // returns earlier if the runtime starts shutting down.
            Sleep(5000);

            if (ApplicationHolder.HookServiceHandler.Is64BitProcess(targetHwnd))
            {
                EnableMessageDebuggingX64(targetHwnd);
            }
            else
            {
                EnableMessageDebuggingX86(targetHwnd);
            }
        }

        /// <summary>
        /// Sleeps in slices of at most 500 ms and checks for runtime shutdown between slices. For
        /// example, 1200 ms becomes 500, 500 and 200.
        /// </summary>
        private void Sleep(int milliseconds)
        {
            for (; milliseconds > 0 && (!Environment.HasShutdownStarted); milliseconds -= 500)
            {
                Thread.Sleep(Math.Min(500, milliseconds));
            }
        }

        /// <summary>
        /// The hook service installs the hook. On failure the error is shown and the pipe server is
        /// released, and the x64 flag stays false, so a later Enable can try again.
        /// </summary>
        private void EnableMessageDebuggingX64(IntPtr targetHwnd)
        {
            try
            {
                var client = ApplicationHolder.HookServiceHandler.RetrieveClient();
                client.EnableMessageDebugging(targetHwnd);
                this.isDebugHookingX64 = true;
            }
            catch (Exception e)
            {
                WriteOpenTextFile(e.ToString());
                ReleaseDbgPipe();
            }
        }

        /// <summary>
        /// Cancels the shared token and connects briefly as a client, giving up after 500 ms. A
        /// failure here is only logged.
        /// </summary>
        private void ReleaseDbgPipe()
        {
            // A short client connection ends the wait of the pipe server task after a failed start.
            this.tokenSource.Cancel();
            try
            {
                using (var client = new NamedPipeClientStream(".", "SmartConnectDbgPipe", PipeDirection.InOut))
                {
                    client.Connect(500);
                }
            }
            catch (Exception e)
            {
                logger.Error("Unable to release debugging pipe.", e);
            }
        }

        /// <summary>
        /// Sets the x86 flag at once, then runs the hook's lifetime on a background task. The task
        /// installs the hook, polls the token every 100 ms, pauses two seconds after cancellation
        /// and then removes the hook.
        /// </summary>
        private void EnableMessageDebuggingX86(IntPtr targetHwnd)
        {
            this.isDebugHookingX86 = true;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // If installation fails, the pipe server is released before throwing, and the
                    // exception is shown by the catch below.
                    if (!CreateDebuggingHook(targetHwnd))
                    {
                        ReleaseDbgPipe();
                        throw new Exception("Could not install debugging hook.");
                    }

                    while (!tokenSource.IsCancellationRequested)
                    {
                        Thread.Sleep(100);
                    }

                    // The hook is removed two seconds after cancellation, which is later than the
                    // pipe server's one-second pause before it sends quit.
                    Thread.Sleep(2000);
                    if (!RemoveDebuggingHook())
                    {
                        throw new Exception("Could not remove debugging hook.");
                    }
                }
                catch (Exception e)
                {
                    WriteOpenTextFile(e.ToString());
                }
                finally
                {
                    // Clearing the field and the flag here lets a new EnableMessageDebugging
                    // start. It also makes DisableMessageDebugging skip Cancel once this task has
                    // finished.
                    this.tokenSource.Dispose();
                    this.tokenSource = null;
                    this.isDebugHookingX86 = false;
                }
            }, tokenSource.Token);
        }

        /// <summary>
        /// Cancels the shared token. This ends the x86 polling loop and makes the pipe server quit
        /// after the next message it reads. For an x64 session it then waits one second, asks the
        /// hook service to remove the hook and clears the flag. With no active session it does
        /// nothing.
        /// </summary>
        public void DisableMessageDebugging()
        {
            if (this.isDebugHookingX86 || this.isDebugHookingX64)
            {
                if (this.tokenSource != null)
                {
                    this.tokenSource.Cancel();
                }
            }

            if (this.isDebugHookingX64)
            {
                try
                {
                    Thread.Sleep(1000);
                    var client = ApplicationHolder.HookServiceHandler.RetrieveClient();
                    client.DisableMessageDebugging();
                    this.isDebugHookingX64 = false;
                }
                catch (Exception e)
                {
                    WriteOpenTextFile(e.ToString());
                }
            }
        }

        /// <summary>
        /// Hosts a single-instance, message-mode pipe named SmartConnectDbgPipe and waits for one
        /// client. Each turn reads one line, logs it, and then replies 'y' to continue or, once
        /// cancelled, 'x' to quit. The finally block shows the accumulated log however the loop
        /// ends. After an exception, the exception text and the partial log open as two separate
        /// files.
        /// </summary>
        private void HostDbgPipe()
        {
            var result = new StringBuilder();
            // The token is read once, so when the x86 task later disposes and clears the field,
            // the loop keeps checking the same token.
            var token = this.tokenSource.Token;
            try
            {
                using (var pipe = new NamedPipeServerStream("SmartConnectDbgPipe", PipeDirection.InOut, 1, PipeTransmissionMode.Message))
                {
                    pipe.WaitForConnection();
                    // Encoding.Unicode reads UTF-16 little-endian text.
                    using (var sr = new StreamReader(pipe, Encoding.Unicode))
                    {
                        for (; ;)
                        {
                            ReadFromPipe(sr, result);
                            if (token.IsCancellationRequested)
                            {
                                Thread.Sleep(1000);
                                SendQuit(pipe);
                                Thread.Sleep(500);
                                break;
                            }
                            SendAcknowledgement(pipe);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WriteOpenTextFile(e.ToString());
            }
            finally
            {
                WriteOpenTextFile(result.ToString());
            }
        }

        /// <summary>
        /// Appends at most one entry; the break makes the while act as a guarded single read. At
        /// end of stream nothing is appended. A line "A;B" is logged as hwnd A and message B,
        /// followed by the name looked up for B.
        /// </summary>
        private static void ReadFromPipe(StreamReader sr, StringBuilder result)
        {
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                var tokens = line.Split(';');
                var messageName = WindowMessageLookupTable.GetMessageName(tokens[1]);
                // The timestamp uses the 12-hour "hh" format in the invariant culture, with no
                // AM/PM marker.
                result.AppendFormatNewLine("{0} hwnd: {1} message: {2} - {3}", DateTime.Now.ToString("hh:mm:ss.fff", CultureInfo.InvariantCulture), tokens[0], tokens[1], messageName);
                break;
            }
        }

        private static void SendAcknowledgement(NamedPipeServerStream pipe)
        {
            pipe.WriteByte((byte)'y');
        }

        private static void SendQuit(NamedPipeServerStream pipe)
        {
            pipe.WriteByte((byte)'x');
        }

        /// <summary>
        /// Maps each toolkit value to its matching engine; any other value throws
        /// ArgumentException.
        /// </summary>
        private static ExtractionEngine ConvertToEngineEnum(ExtractionToolkit toolkit)
        {
            switch (toolkit)
            {
                case ExtractionToolkit.Native:
                    return ExtractionEngine.Native;
                case ExtractionToolkit.NativeWithWinOCR:
                    return ExtractionEngine.NativePlusWindowsOcr;
                case ExtractionToolkit.NativeWithWinDI:
                    return ExtractionEngine.NativeForceWindowsDocumentIntelligence;
                case ExtractionToolkit.WinOCR:
                    return ExtractionEngine.WindowsOcr;
                case ExtractionToolkit.WinDI:
                    return ExtractionEngine.WindowsDocumentIntelligence;
            }
            throw new ArgumentException("Unknown toolkit.");
        }

        /// <summary>
        /// Uses the same toolkit-to-engine mapping as ConvertToEngineEnum. Each grabber gets a
        /// delegate that captures the window whenever it is called. The two OCR-only toolkits also
        /// receive ApplicationHolder.OcrFacade, with null as the third argument.
        /// </summary>
        private IGrabber CreateGrabber(ExtractionToolkit toolkit, IntPtr hwnd)
        {
            switch (toolkit)
            {
                case ExtractionToolkit.Native:
                    return NativeGrabberFactory.Default.Create(ExtractionEngine.Native, () => hwnd.CaptureWindow(500));
                case ExtractionToolkit.NativeWithWinOCR:
                    return NativeGrabberFactory.Default.Create(ExtractionEngine.NativePlusWindowsOcr, () => hwnd.CaptureWindow(500));
                case ExtractionToolkit.NativeWithWinDI:
                    return NativeGrabberFactory.Default.Create(ExtractionEngine.NativeForceWindowsDocumentIntelligence, () => hwnd.CaptureWindow(500));
                case ExtractionToolkit.WinOCR:
                    return NativeGrabberFactory.Default.Create(ExtractionEngine.WindowsOcr, () => hwnd.CaptureWindow(500), null, ApplicationHolder.OcrFacade);
                case ExtractionToolkit.WinDI:
                    return NativeGrabberFactory.Default.Create(ExtractionEngine.WindowsDocumentIntelligence, () => hwnd.CaptureWindow(500), null, ApplicationHolder.OcrFacade);
            }
            throw new ArgumentException("Unknown toolkit.");
        }

        /// <summary>
        /// Serializes the textshot to XML, transforms it with the embedded resource whose name ends
        /// in ".transform-textshot.xslt" and writes the HTML to path. First() throws if no such
        /// resource is found.
        /// </summary>
        private static void SaveTextshotAsHtml(Textshot textshot, String path)
        {
            var xs = new XmlSerializer(typeof(Textshot));
            XmlDocument doc = new XmlDocument();
            using (var sw = new StringWriter())
            {
                xs.Serialize(sw, textshot);
                doc.LoadXml(sw.ToString());
            }

            XmlTextReader xsltReader = null;
            var resource = Assembly.GetCallingAssembly().GetManifestResourceNames().Where(x => x.EndsWith(".transform-textshot.xslt")).First();
            using (var xsltStream = Assembly.GetCallingAssembly().GetManifestResourceStream(resource))
            {
                xsltReader = new XmlTextReader(xsltStream);
                using (var htmlStream = new MemoryStream())
                {
                    XslCompiledTransform xslTransformer = new XslCompiledTransform();
                    xslTransformer.Load(xsltReader);
                    xslTransformer.Transform(doc, null, htmlStream);
                    // The stream is rewound so the reader starts at the beginning of the
                    // transformed output.
                    htmlStream.Position = 0;
                    using (var sr = new StreamReader(htmlStream))
                    using (var sw = new StreamWriter(path))
                        sw.Write(sr.ReadToEnd());
                }
            }
        }

        /// <summary>
        /// The bitmap is one pixel larger than the window in each dimension, because DrawRectangle
        /// with a given size covers width+1 by height+1 pixels. An 800x600 window gives 801x601,
        /// with the right border at x=800. Drawing or saving errors are only logged, not shown.
        /// </summary>
        private static void SaveTestshotAsImage(IntPtr hwnd, Textshot textshot, String filename)
        {
            var info = WindowInformation.Create(hwnd);
            using (var bmp = new Bitmap(info.Width + 1, info.Height + 1, PixelFormat.Format32bppRgb))
            {
                try
                {
                    DrawTextshot(info, textshot, bmp);
                    bmp.Save(filename, ImageFormat.Png);
                }
                catch (Exception e)
                {
                    logger.Error("Unable to render or save textshot image.", e);
                }
            }
        }

        /// <summary>
        /// Fills the window area white, outlines it in black and then draws the boxes on top.
        /// </summary>
        private static void DrawTextshot(WindowInformation info, Textshot textshot, Bitmap bmp)
        {
            using (var graphics = Graphics.FromImage(bmp))
            {
                var bitmapSize = new Size(info.Width, info.Height);
                graphics.FillRectangle(new SolidBrush(Color.White), new Rectangle(new Point(0, 0), bitmapSize));
                graphics.DrawRectangle(new Pen(Color.Black), new Rectangle(new Point(0, 0), bitmapSize));
                DrawTextshot(graphics, textshot);
            }
        }

        private static void DrawTextshot(Graphics graphics, Textshot textshot)
        {
            Pen penRed = new Pen(Color.Red);
            Font fontDefault = new Font(FontFamily.GenericSansSerif, 7.0f);
            SolidBrush brushBlack = new SolidBrush(Color.Black);

            foreach (var box in textshot.StringBoxes)
            {
                graphics.DrawRectangle(penRed, box.BoundingBox.ToRectangle());
                // The text is wrapped inside a layout rectangle shifted one pixel left of the box
                // and one pixel larger in each dimension.
                graphics.DrawString(box.Text, fontDefault, brushBlack, new RectangleF(new PointF((float)box.BoundingBox.Left - 1, (float)box.BoundingBox.Top), new SizeF((float)box.BoundingBox.Width + 1, (float)box.BoundingBox.Height + 1)));
            }
        }

        /// <summary>
        /// Writes the text to a new GUID-named .txt file in the temp folder and opens it through
        /// its file association. Disposing the Process object does not close the opened program.
        /// Each call leaves one more file in the temp folder.
        /// </summary>
        private static void WriteOpenTextFile(string text)
        {
            var tmpFilename = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");

            using (StreamWriter sw = new StreamWriter(tmpFilename))
            {
                sw.Write(text);
            }

            using (Process.Start(tmpFilename))
            {
            }
        }

        /// <summary>
        /// Records the start time, requires an initialized application, and shows the picker
        /// modally on the dispatcher's thread. Invoke returns only after the dialog closes. A zero
        /// handle at that point throws NoValidHandleException.
        /// </summary>
        private IntPtr GetHwndFromUserOrThrow()
        {
            ApplicationHolder.StartOfLastCaptureScreenOperation = System.DateTime.Now;

            if (!ApplicationHolder.IsInitialized)
            {
                throw new NotInitializedException();
            }

            var disp = this.DispatcherReriever();
            var clickedWindow = IntPtr.Zero;
            disp.Invoke(new Action(() =>
            {
                using (var dlg = new CaptureWindowSelector(ApplicationHolder.HookHandler.GetHookHandlerView()))
                {
                    dlg.Title = Properties.Resources.MessageBoxTitle.ToUpper();
                    dlg.ShowDialog();
                    clickedWindow = dlg.ClickedWindowHandle;
                }
            }));

            if (clickedWindow == IntPtr.Zero)
            {
                throw new NoValidHandleException();
            }
            return clickedWindow;
        }

        /// <summary>
        /// Calls the save callback only when the dialog returns OK with a non-empty file name. On
        /// cancel it writes nothing and shows no message.
        /// </summary>
        private static void SaveUsingDialog(String filter, Action<String> saveContent)
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = filter;
                dlg.Title = "Save as...";
                var result = dlg.ShowDialog();
                if (result == DialogResult.OK && (!String.IsNullOrEmpty(dlg.FileName)))
                {
                    saveContent(dlg.FileName);
                }
            }
        }
    }
}
