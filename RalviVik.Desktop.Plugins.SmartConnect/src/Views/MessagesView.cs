/*
 * Builds message models with static factory methods and shows them in a modal message window. A
 * model holds a summary, optional numbered detail items, a header and field values. ViewBase lets
 * the user drag the window by its template border and can start a timer that closes the window.
 * MessagesView binds the model and a MessageViewParams as its DataContext, moves itself up on
 * first activation, can copy the model as XML to the clipboard and records whether the user wants
 * to edit the configuration. MessageSeverityConverter turns a severity into a colour for display.
 */
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.Plugins.SmartConnect.Properties;
using RalviVik.Wpf.Controls;
using System;
using System.Windows;
using System.Windows.Shapes;

namespace RalviVik.Desktop.Plugins.SmartConnect.Views
{
    using System.Windows.Data;
    using System.Linq;
    using System.Collections.Generic;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using System.Reflection;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using RalviVik.WAFServices.DataContracts;

    /// <summary>
    /// CopyToClipboard_Click serializes this type with XmlSerializer. Its public properties, and
    /// the implicit parameterless constructor, make up the XML output.
    /// </summary>
    [Serializable]
    public class MessageModel : INotifyPropertyChanged
    {
        private MessageItem summary;
        private MessageItem[] details;
        private SmartConnectHeader scHeader;
        private FieldValue[] fieldValues;

        public MessageItem Summary
        {
            get { return summary; }
            set
            {
                if (summary != value)
                {
                    summary = value;
                    RaisePropertyChanged("Summary");
                }
            }
        }

        public MessageItem[] Details
        {
            get { return details; }
            set
            {
                // Arrays are compared by reference, so changing one element of the current array
                // raises no notification. Only assigning a new array does.
                if (details != value)
                {
                    details = value;
                    RaisePropertyChanged("Details");
                }
            }
        }

        public SmartConnectHeader ScHeader
        {
            get { return scHeader; }
            set
            {
                if (scHeader != value)
                {
                    scHeader = value;
                    RaisePropertyChanged("ScHeader");
                }
            }
        }

        public FieldValue[] FieldValues
        {
            get { return fieldValues; }
            set
            {
                if (fieldValues != value)
                {
                    fieldValues = value;
                    RaisePropertyChanged("FieldValues");
                }
            }
        }

        /// <summary>
        /// The event field is null when nobody has subscribed, so it is checked before it is
        /// invoked.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only Summary is set and Details stays null, so Show(MessageModel) turns the details
        /// section off for this message.
        /// </summary>
        public static MessageModel SimpleErrorMessageTemplate(string title)
        {
            return new MessageModel()
            {
                Summary = new MessageItem
                {
                    Message = title,
                    Severity = MessageSeverityType.Error
                }
            };
        }

        public static MessageModel SimpleInfoMessageTemplate(string title)
        {
            return new MessageModel()
            {
                Summary = new MessageItem
                {
                    Message = title,
                    Severity = MessageSeverityType.Info
                }
            };
        }

        /// <summary>
        /// Builds a message with an error summary and a single error detail that holds the given
        /// text.
        /// </summary>
        public static MessageModel ErrorDetailedMessageTemplate(string title, string details)
        {
            return new MessageModel()
            {
                Summary = new MessageItem
                {
                    Message = title,
                    Severity = MessageSeverityType.Error
                },
                Details = new MessageItem[] { 
                    new MessageItem
                    {
                        Message = details,
                        Severity = MessageSeverityType.Error
                    }
                }
            };
        }

        public static MessageModel ErrorDetailedMessageTemplate(Exception x)
        {
            return ErrorDetailedMessageTemplate(x, null);
        }

        /// <summary>
        /// Unwraps one level of TargetInvocationException so the real cause is shown. If headline
        /// is empty, the summary is the exception message and there are no details. Otherwise the
        /// headline is the summary and the exception message becomes one detail. Example: headline
        /// "Save failed" with a wrapped exception whose message is "Disk full" gives Summary "Save
        /// failed" and one detail, "Disk full". x must not be null, because x.Message is read on
        /// both paths.
        /// </summary>
        public static MessageModel ErrorDetailedMessageTemplate(Exception x, string headline)
        {
            // For better diagnostics the inner exceptions is shown
            if ((null != x) && (x is TargetInvocationException))
            {
                var inner = (x as TargetInvocationException).InnerException;
                if (null != inner)
                {
                    x = inner;
                }
            }

            var result = new MessageModel()
            {
                Summary = new MessageItem
                {
                    Message = string.IsNullOrEmpty(headline) ? x.Message : headline,
                    Severity = MessageSeverityType.Error
                }
            };

            if (!string.IsNullOrEmpty(headline))
            {
                result.Details = new MessageItem[] { 
                    new MessageItem
                    {
                        Message = x.Message,
                        Severity = MessageSeverityType.Error
                    }
                };
            }

            return result;
        }

        /// <summary>
        /// Numbers the messages from 1 in the order they are enumerated; three messages get steps
        /// 1, 2 and 3. Each element name comes from a ConfigurationElementName built over scConfig.
        /// An empty sequence gives an empty Details array rather than null, so Show(MessageModel)
        /// still hides details because the length is 0.
        /// </summary>
        public static MessageModel DetailedMessageTemplate(MessageSeverityType severity, string title, IEnumerable<ExecutionMessageType> messages, SmartConnectConfiguration scConfig)
        {
            var nameResolver = new ConfigurationElementName(scConfig);
            var details = new List<MessageItem>();
            var stepNo = 0;
            foreach (var message in messages)
            {
                stepNo++;
                details.Add(new MessageItem
                {
                    Step = stepNo,
                    Element = message.ObjectKind,
                    Name = nameResolver.GetElementName(message),
                    Message = string.Join("", message.Text.ToArray()),
                    Severity = message.Severity
                });
            }

            var result = new MessageModel()
            {
                Summary = new MessageItem
                {
                    Message = title,
                    Severity = severity
                },
                Details = details.ToArray()
            };

            return result;
        }

        /// <summary>
        /// Same as DetailedMessageTemplate, with the summary severity fixed to Error.
        /// </summary>
        public static MessageModel ErrorDetailedMessageTemplate(string title, IEnumerable<ExecutionMessageType> messages, SmartConnectConfiguration scConfig)
        {
            return DetailedMessageTemplate(MessageSeverityType.Error, title, messages, scConfig);
        }

        /// <summary>
        /// Same as DetailedMessageTemplate, with the summary severity fixed to Info.
        /// </summary>
        public static MessageModel InfoDetailedMessageTemplate(string title, IEnumerable<ExecutionMessageType> messages, SmartConnectConfiguration scConfig)
        {
            return DetailedMessageTemplate(MessageSeverityType.Info, title, messages, scConfig);
        }

        /// <summary>
        /// The summary is the localized text for the key "CannotConnectWithService". The given
        /// details become the single error detail.
        /// </summary>
        public static MessageModel LoginErrorMessageTemplate(string details)
        {
            return new MessageModel()
            {
                Summary = new MessageItem
                {
                    Message = ApplicationHolder.LocalizationFacade.GetTranslation("CannotConnectWithService"),
                    Severity = MessageSeverityType.Error
                },
                Details = new MessageItem[] { 
                    new MessageItem
                    {
                        Message = details,
                        Severity = MessageSeverityType.Error
                    }
                }
            };
        }
    }

    /// <summary>
    /// A derived window's template should contain a Border named "mainBorder". Dragging the window
    /// only works when that border is found.
    /// </summary>
    [TemplatePart(Name = "mainBorder", Type = typeof(Border))]
    public class ViewBase : Window
    {
        private Border mainBorder;

        /// <summary>
        /// Stays null until StartCloseTimer is called. OnClosing checks for that.
        /// </summary>
        private DispatcherTimer closingTimer;

        public Border MainBorder
        {
            get
            {
                return mainBorder;
            }
        }

        /// <summary>
        /// Process the template. Register to the main border's events.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // If the template has no such Border, the cast gives null and no drag handler is
            // attached. Nothing fails.
            mainBorder = GetTemplateChild("mainBorder") as Border;
            if (mainBorder != null)
            {
                mainBorder.MouseLeftButtonDown += mainBorder_MouseLeftButtonDown;
            }
        }

        private void mainBorder_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove needs the left mouse button to be held down, which is why it is called from
            // this button-down handler.
            this.DragMove();
        }

        /// <summary>
        /// Works out the time left: CaptureWindowTimeout, minus the time since the last
        /// capture-screen operation started, minus a 5-second margin. Example: a 60 s timeout with
        /// 20 s elapsed leaves 35 s. With 55 s elapsed the result is 0, so
        /// UserDidNotRespondException is thrown instead of returning.
        /// </summary>
        protected static System.TimeSpan CalculateTimout()
        {
            System.TimeSpan Span = System.DateTime.Now - ApplicationHolder.StartOfLastCaptureScreenOperation;
            System.TimeSpan timeout = OperationTimouts.CaptureWindowTimeout - Span - System.TimeSpan.FromSeconds(5);

            if (timeout <= System.TimeSpan.Zero)
            {
                throw new UserDidNotRespondException();
            }

            return timeout;
        }

        /// <summary>
        /// Creates a new DispatcherTimer on each call. It ticks on the UI thread, so the handler
        /// can call Close directly.
        /// </summary>
        protected void StartCloseTimer(System.TimeSpan timeout)
        {
            closingTimer = new DispatcherTimer();
            closingTimer.Interval = timeout;
            closingTimer.Tick += OnTimoutCloseWindow;
            closingTimer.Start();
        }

        /// <summary>
        /// Stops and unsubscribes before closing, so the timer fires only once. The method is
        /// virtual, so derived windows can change what happens on timeout.
        /// </summary>
        protected virtual void OnTimoutCloseWindow(object sender, EventArgs e)
        {
            closingTimer.Stop();
            closingTimer.Tick -= OnTimoutCloseWindow;
            this.Close();
        }

        /// <summary>
        /// Stops the timer on every close, whether the user or the timer closed the window, so no
        /// tick comes after the window has closed.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (closingTimer != null)
            {
                closingTimer.Stop();
                closingTimer.Tick -= OnTimoutCloseWindow;
            }
            base.OnClosing(e);
        }
    }

    public partial class MessagesView : ViewBase
    {
        private static RalviVik.Desktop.Logging.ILogger logger = Logger.GetLogger(typeof(MessagesView));
        /// <summary>
        /// This is the model that the XAML binds to and that CopyToClipboard_Click serializes.
        /// </summary>
        private readonly MessageModel data;
        private readonly MessageViewParams viewParams;

        public MessagesViewResult Result { get { return result; } }

        /// <summary>
        /// Created once per window and filled in by EditConfiguration_Click. Callers read it
        /// through Result after ShowDialog returns.
        /// </summary>
        private readonly MessagesViewResult result = new MessagesViewResult();

        private Rectangle modalRectangle;
        /// <summary>
        /// Ensures the upward shift happens only on the first activation, not every time the window
        /// gets focus again.
        /// </summary>
        private bool wasMovedUpwards;

        public MessagesView(MessageModel data, MessageViewParams viewParams)
        {
            this.data = data;
            this.viewParams = viewParams;

            this.Title = RalviVik.Desktop.Plugins.SmartConnect.Properties.Resources.MessageWindowTitle.ToUpper();
            // An anonymous object, so bindings address the model as Data.* and the options as
            // Params.*.
            this.DataContext = new { Data = data, Params = viewParams };
            Activated += MessagesView_Activated;
            Unloaded += MessagesView_Unloaded;
            InitializeComponent();
        }

        void MessagesView_Activated(object sender, EventArgs e)
        {
            if (!wasMovedUpwards)
            {
                wasMovedUpwards = true;
                // Moves the window up by half its height, but not past the top of the screen.
                // Example: Top 300 with Height 400 becomes 100; Top 100 becomes max(0, -100) = 0.
                Top = Math.Max(0, Top - (this.Height / 2));
            }
        }

        void MessagesView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removes both handlers that the constructor attached.
            this.Unloaded -= MessagesView_Unloaded;
            Activated -= MessagesView_Activated;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //needed for binding
            RegisterName("MainBorder", MainBorder);

            // This is null if the template has no PART_MODAL_RECT. ShowDWDialog checks for that
            // before using it.
            modalRectangle = GetTemplateChild("PART_MODAL_RECT") as Rectangle;
        }

        /// <summary>
        /// Uses default options: no diagnostic mode and no fields, with details shown only when
        /// Details is non-null and non-empty. The copy-to-clipboard button keeps its default of
        /// true.
        /// </summary>
        public static bool? Show(MessageModel data)
        {
            MessageViewParams viewParams = new MessageViewParams
            {
                DiagnosticMode = false,
                ShowFields = false,
                ShowMessageDetails = (data.Details != null) && (data.Details.Length > 0)
            };

            return Show(data, viewParams);
        }

        /// <summary>
        /// The out value tells the caller whether the user chose to edit the configuration. When
        /// they did, the returned dialog result is false.
        /// </summary>
        public static bool? Show(MessageModel data, MessageViewParams viewParams, out MessagesViewResult messagesViewResult)
        {
            MessagesView dlg = new MessagesView(data, viewParams);
            var result = dlg.ShowDialog();
            messagesViewResult = dlg.Result;
            return result;
        }

        public static void Show(System.Exception x)
        {
            Show(x, null);
        }

        /// <summary>
        /// Logging and display are each wrapped in a catch-all, so this method never throws to its
        /// caller. The message is still shown even if logging fails.
        /// </summary>
        public static void Show(System.Exception x, string headline)
        {
            try
            {
                logger.Error("Exception caught", x);
            }
            catch
            {
            }

            try
            {
                Show(MessageModel.ErrorDetailedMessageTemplate(x, headline));
            }
            catch
            {
            }

        }

        public static bool? Show(MessageModel data, MessageViewParams viewParams)
        {
            MessagesView dlg = new MessagesView(data, viewParams);
            return dlg.ShowDialog();
        }

        /// <summary>
        /// Makes the second column fill the width left over by the first. Example: a list 500 wide
        /// with a first column of 120 gets a second column of 380. The sender must be a ListView
        /// whose View is a GridView with at least two columns.
        /// </summary>
        private void ListView_Loaded(object sender, RoutedEventArgs e)
        {
            // Resize the Message Column
            System.Windows.Controls.ListView listView = sender as System.Windows.Controls.ListView;
            var gv = listView.View as System.Windows.Controls.GridView;
            gv.Columns[1].Width = listView.ActualWidth - gv.Columns[0].ActualWidth;
        }


        /// <summary>
        /// Serializes the whole model as indented XML and puts it on the clipboard, then confirms
        /// with a dialog. Entitize writes newlines inside message text as character references, and
        /// CheckCharacters = false writes characters that are invalid in XML instead of throwing.
        /// Any failure, such as in serialization or clipboard access, is shown in an error dialog
        /// with the full exception text.
        /// </summary>
        private void CopyToClipboard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string text;

                var serializer = new XmlSerializer(typeof(MessageModel));
                var buf = new System.Text.StringBuilder();
                var xwSettings = new System.Xml.XmlWriterSettings
                {
                    Encoding = System.Text.Encoding.UTF8,
                    Indent = true,
                    CheckCharacters = false,
                    CloseOutput = true,
                    NewLineHandling = System.Xml.NewLineHandling.Entitize
                };

                // Disposing the writer flushes its buffered output into buf. That must happen
                // before buf.ToString() is read.
                using (var textWriter = System.Xml.XmlWriter.Create(buf, xwSettings))
                {
                    serializer.Serialize(textWriter, data);
                }

                Clipboard.SetText(buf.ToString());
                text = RalviVik.Desktop.Plugins.SmartConnect.Properties.Resources.MessagesCopiedToClipboard;

                ShowDWDialog(DWNotificationType.Information, DWDialogButtons.Ok, text, String.Empty, true);
            }
            catch (System.Exception x)
            {
                ShowDWDialog(DWNotificationType.Error, DWDialogButtons.Ok, RalviVik.Desktop.Plugins.SmartConnect.Properties.Resources.Error, x.ToString(), true);
            }
        }


        /// <summary>
        /// When showModal is set and the overlay exists, the rectangle is shown and made
        /// hit-testable to block the window while the dialog is open. It is hidden again after
        /// ShowDialog returns. The button captions come from localized resources.
        /// </summary>
        private void ShowDWDialog(DWNotificationType type, DWDialogButtons buttons, string title, string message, bool showModal)
        {
            if (showModal && (modalRectangle != null))
            {
                modalRectangle.Visibility = Visibility.Visible;
                modalRectangle.IsHitTestVisible = true;
            }

            DWDialogVM vm = new DWDialogVM(type, buttons, title, message);
            vm.OkButtonText = RalviVik.Desktop.Plugins.SmartConnect.Properties.Resources.Ok;
            vm.YesButtonText = RalviVik.Desktop.Plugins.SmartConnect.Properties.Resources.Yes;
            vm.NoButtonText = RalviVik.Desktop.Plugins.SmartConnect.Properties.Resources.No;
            vm.CancelButtonText = RalviVik.Desktop.Plugins.SmartConnect.Properties.Resources.Cancel;
            DWDialog dlg = new DWDialog(vm);

            // Setting the owner keeps the dialog above this window.
            dlg.Owner = this;
            dlg.ShowDialog();

            if (showModal && (modalRectangle != null))
            {
                modalRectangle.Visibility = Visibility.Hidden;
                modalRectangle.IsHitTestVisible = false;
            }
        }

        private void Search_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window, and ShowDialog then returns true.
            this.DialogResult = true;
        }

        private void EditConfiguration_Click(object sender, RoutedEventArgs e)
        {
            // The flag has to be set before DialogResult, because assigning DialogResult closes
            // the window and the static Show reads Result right afterwards.
            this.result.UserWantsToEditTheConfiguration = true;
            this.DialogResult = false;
        }

    }

    /// <summary>
    /// One-way conversion from severity to colour. Any value without its own case is shown red. The
    /// value must be a boxed MessageSeverityType, or the cast throws.
    /// </summary>
    [ValueConversion(typeof(MessageSeverityType), typeof(Color?))]
    public class MessageSeverityConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            MessageSeverityType type = (MessageSeverityType)value;

            switch (type)
            {
                case MessageSeverityType.Error:
                    {
                        return Colors.Red;
                    }
                case MessageSeverityType.Warning:
                    {
                        return Colors.Orange;
                    }
                case MessageSeverityType.Info:
                    {
                        return Colors.Green;
                    }
                default:
                    {
                        return Colors.Red;
                    }
            }
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings are supported, so converting back always throws.
            throw new System.NotSupportedException();
        }
    }

    /// <summary>
    /// Display options for MessagesView. ShowMessageDetails and ShowCopyToClipboardButton default
    /// to true; the other flags default to false.
    /// </summary>
    public class MessageViewParams
    {
        public bool DiagnosticMode { get; set; }
        public bool EditConfigurationMode { get; set; }
        public bool ShowFields { get; set; }

        private bool showMessageDetails = true;

        public bool ShowMessageDetails
        {
            get { return showMessageDetails; }
            set { showMessageDetails = value; }
        }

        private bool showCopyToClipboardButton = true;

        public bool ShowCopyToClipboardButton
        {
            get { return showCopyToClipboardButton; }
            set { showCopyToClipboardButton = value; }
        }
    }

    /// <summary>
    /// Returned to callers after the dialog closes. It carries only whether the user asked to edit
    /// the configuration.
    /// </summary>
    public class MessagesViewResult
    {
        public bool UserWantsToEditTheConfiguration { get; set; }
    }
}
