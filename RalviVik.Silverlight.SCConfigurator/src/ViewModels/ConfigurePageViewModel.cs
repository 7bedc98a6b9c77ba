/*
 * Drives the page where the user checks a captured screenshot and decides how the source window's
 * title must match, keeping all displayed values in step with Model.CurrentConfiguration.
 * LoadInitialData fills the baseline size and resolution, the engine text and the match mode; the
 * subscriptions made in the constructor then feed screenshot and configuration events into the
 * same state. A newly loaded screenshot is checked against the title expression first and the
 * stored size second, and each mismatch asks the user through MessageBoxService before
 * Model.ChangeFaceSample replaces the sample. Most properties read straight through to the model,
 * so RaiseAllUIEvents must run whenever the model changes underneath them.
 */
#region

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs;
using RalviVik.Silverlight.SCConfigurator.Infrastructure;
using RalviVik.WAFServices.DataContracts.OCR;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using EventService = RalviVik.Silverlight.Common.EventService;
using Events = RalviVik.Silverlight.SCConfigurator.Common.Events;
using Enums = RalviVik.Silverlight.SCConfigurator.Common.Enums;

#endregion

namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
    /// <summary>
    /// Most getters read through Model.CurrentConfiguration rather than caching, so after the model
    /// changes the bound view sees new values only once OnPropertyChanged is raised for them.
    /// </summary>
    public class ConfigurePageViewModel : BaseViewModel
    {
        #region private fields

        /// <summary>
        /// Baseline height of the stored sample, set by LoadInitialData and OnScreenshotChanged;
        /// SizeOrResolutionDiffer compares each newly loaded screenshot against it.
        /// </summary>
        private uint tempHeight;
        private uint tempWidth;
        private uint tempResolution;
        /// <summary>
        /// Backing field for WindowMatchPattern; TitleMatchTextEnabled is derived from it.
        /// </summary>
        private WindowMatchType _windowMatchPattern;
        /// <summary>
        /// Two localized labels for the title-match choice, built once in the constructor in a
        /// fixed order: titles must match first, titles can differ second.
        /// </summary>
        private List<string> windowTitleMatchOptions;
        private string extractionToolkit;
        /// <summary>
        /// Written directly in LoadInitialData so that loading does not run the IsClipboardOnly
        /// setter, which would publish the recapture message box.
        /// </summary>
        private bool isClipboardOnly;

        #endregion

        #region property
        BulkObservableCollection<RalviVik.Silverlight.SCConfigurator.Common.Wrappers.OCRHeaderWrapper> WrappedOCRHeaders { get; set; }
        
        /// <summary>
        /// Prism command bound to the capture-again action; each execution raises
        /// CaptureScreenshotClicked.
        /// </summary>
        public Microsoft.Practices.Prism.Commands.DelegateCommand<Object> CaptureAgainClick { get; set; }

        #endregion

        #region events
        /// <summary>
        /// Raised from LoadInitialData only when the model holds no OCR headers yet.
        /// </summary>
        public event StartLoadingOCRHeadersDelegate StartLoadingOCRHeaders;
        #endregion

        #region methods

        #region public methods
        /// <summary>
        /// Runs the header-dependent setup only when a configuration with a header exists; the
        /// title and match-mode steps after it run in every case.
        /// </summary>
        public override void LoadInitialData()
        {
            if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Header != null)
            {
                // Remembers the stored sample's size and resolution as the baseline that a later
                // screenshot is compared with.
                tempHeight = Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Height;
                tempWidth = Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Width;
                tempResolution = Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.HorizontalResolutionDpi;
                // Shows the configured default engine as text, for example the ClipboardOnly enum
                // value becomes the string "ClipboardOnly".
                ExtractionToolkit = Model.CurrentConfiguration.Header.DefaultExtractionEngine.ToString();
                // check the extraction engine for configurator and select checkbox IsClipboardOnly
                isClipboardOnly = Model.CurrentConfiguration.Header.DefaultExtractionEngine == ExtractionEngine.ClipboardOnly;
                // Raised by hand because the backing field was set directly instead of through the
                // property.
                OnPropertyChanged("IsClipboardOnly");
            }


            // An expression still holding the "[Undefined]" placeholder is replaced by the
            // recognized title, which also truncates it to 256 characters through the
            // TitleMatchExpression setter.
            if (TitleMatchExpression.Equals("[Undefined]"))
            {
                TitleMatchExpression = RecognizedTitle;
            }

            // The mode follows from whether the expression equals the recognized title exactly. A
            // title longer than 256 characters is stored truncated by the step above, so it
            // compares unequal and the page opens in UseWildcards.
            if (RecognizedTitle == TitleMatchExpression)
            {
                WindowMatchPattern = WindowMatchType.UseTitleRecognition;
            }
            else
            {
                WindowMatchPattern = WindowMatchType.UseWildcards;
            }

            // LoadedInitialData is set only on this branch, together with the request to load the
            // OCR headers.
            if (Model.OCRHeaders.Count == 0)
            {
                StartLoadingOCRHeaders?.Invoke(this, new OCRHeadersLoadingEventArgs { LoadingStartedTime = DateTime.Now });
                LoadedInitialData = true;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Builds the option labels and the command, then subscribes to the event aggregator, so
        /// the instance starts receiving screenshot and configuration events as soon as it is
        /// created.
        /// </summary>
        public ConfigurePageViewModel(AppViewModel viewModel)
            : base(viewModel)
        {
            windowTitleMatchOptions = new List<string>
                              {
                                  App.Instance.SCC.LanguageHandler.GetLocalizedString(
                                  "Configurator_ConfigurePage_cbxTitlesMatch"),
                                  App.Instance.SCC.LanguageHandler.GetLocalizedString(
                                  "Configurator_ConfigurePage_cbxTitlesCanDiffer")
                              };
            // The command takes no part in CanExecute logic here, so it is always executable.
            CaptureAgainClick = new Microsoft.Practices.Prism.Commands.DelegateCommand<Object>(OnCaptureAgainClicked);

            // Subscriptions are made once per instance; a second ConfigurePageViewModel would
            // receive the same events independently.
            RegisterEvents();
        }
        #endregion

        #region private methods
        /// <summary>
        /// Passes the current IsClipboardOnly value along, so the capture handler learns whether
        /// only the clipboard should be used.
        /// </summary>
        private void OnCaptureAgainClicked(object obj)
        {
            if (CaptureScreenshotClicked != null)
            {
                CaptureScreenshotClicked.Invoke(this, new ScreenshotLoadingEventArgs { LoadingStartTime = DateTime.Now, IsClipboardOnly = IsClipboardOnly});
            }
        }
        /// <summary>
        /// Listeners receive a start timestamp taken when the command fires.
        /// </summary>
        public event CaptureScreenshotClickedDelegate CaptureScreenshotClicked;
        #endregion

        #region private helper methods
        /// <summary>
        /// Evaluates the current expression against the stored sample's recognized title; the three
        /// warning properties all call this.
        /// </summary>
        private bool? IsExpressionCorrect()
        {
            return IsExpressionCorrect(TitleMatchExpression, RecognizedTitle);
        }

        /// <summary>
        /// Returns a tri-state result: null when the expression consists only of wildcard
        /// characters, true when it matches the title, false when it does not match or either
        /// string is null.
        /// </summary>
        private bool? IsExpressionCorrect(string titleMatchExpression, string recognizedTitle)
        {
            // An expression such as "*&*" matches any title, so it gets its own null result and
            // its own warning text instead of being treated as a match.
            if (StringHasOnlyWildcards(titleMatchExpression))
            {
                return null;
            }
            if (titleMatchExpression != null && recognizedTitle != null)
            {
                // The expression is turned into an anchored regex, so it has to cover the whole
                // title rather than just a part of it.
                var rx = new Regex(WildcardToRegex(ClearExceptionChars(titleMatchExpression)));

                return rx.IsMatch(recognizedTitle);
            }
            return false;
        }

        /// <summary>
        /// Returns true when nothing remains after removing every '*' and '&amp;'; the empty string
        /// therefore counts as wildcards only.
        /// </summary>
        private bool StringHasOnlyWildcards(string titleMatchExpression)
        {
            string data = titleMatchExpression.Replace("*", "").Replace("&", "");
            if (string.IsNullOrEmpty(data))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region handling events

        #region event declarations

        /// <summary>
        /// Updates the baseline from the new sample only when one is supplied; the UI is refreshed
        /// either way.
        /// </summary>
        public void OnScreenshotChanged(ScreenshotChangedEventArgs args)
        {
            if (args.NewFaceSample != null)
            {
                tempHeight = args.NewFaceSample.Image.Height;
                tempWidth = args.NewFaceSample.Image.Width;
                // The baseline resolution here is taken from the vertical DPI, the value
                // SizeOrResolutionDiffer compares against.
                tempResolution = args.NewFaceSample.VerticalResolutionDpi;
            }

            RaiseAllUIEvents();
        }


        /// <summary>
        /// Decides whether a freshly loaded screenshot may replace the stored sample. With no
        /// stored image it is taken at once; otherwise a title mismatch and then a size or
        /// resolution mismatch each need a confirmation before the sample is replaced.
        /// </summary>
        public void OnScreenshotLoaded(ScreenshotLoadedEventArgs args)
        {
            // The first capture has nothing to compare with, so no dialog is shown and the engine
            // text is cleared.
            if (ScreenshotIsMissing())
            {
                ExtractionToolkit = string.Empty;
                // overwrite Clipboard content only if SmartConnect image was not captured yet
                Model.ChangeFaceSample(args.ScreenshotFaceSample, args.ExtractionEngine);
            }
            else if (args.ScreenshotFaceSample != null)
            {
                // The engine text is updated before any dialog is shown.
                ExtractionToolkit = args.ExtractionEngine.ToString();
                var actualRecognizedTitle = args.ScreenshotFaceSample.RecognizedTitle;
                // GetValueOrDefault turns a null result into false, so an expression made only of
                // wildcards also opens the titles-differ dialog.
                if (!IsExpressionCorrect(TitleMatchExpression, actualRecognizedTitle).GetValueOrDefault())
                {
                    var dialogArgs = new ConfirmDialogArgs();
                    dialogArgs.Message = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_TitlesDifferMainInstruction");
                    dialogArgs.SecondaryText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_TitlesDifferConfirm");
                    // The sample and engine travel in Tag so that the dialog callback can apply
                    // them later without the original event arguments.
                    dialogArgs.Tag = new FaceSampleEx { FaceSample = args.ScreenshotFaceSample, ExtractionEngine = args.ExtractionEngine };
                    dialogArgs.Callback = OnTitlesDifferMessageBoxClosed;
                    MessageBoxService.ConfirmDialog(dialogArgs);
                }
                else if (SizeOrResolutionDiffer(args.ScreenshotFaceSample))
                {
                    // Reached only when the title matches; confirming runs
                    // OnSizeDifferMessageBoxClosed, which also overwrites the expression with the
                    // new recognized title.
                    var dialogArgs = new ConfirmDialogArgs();
                    dialogArgs.Message = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_SizesDifferMainInstruction");
                    dialogArgs.SecondaryText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_SizesDifferConfirm");
                    dialogArgs.Tag = new FaceSampleEx { FaceSample = args.ScreenshotFaceSample, ExtractionEngine = args.ExtractionEngine };
                    dialogArgs.Callback = OnSizeDifferMessageBoxClosed;
                    MessageBoxService.ConfirmDialog(dialogArgs);
                }
                else
                {
                    // Title and size both agree, so the sample is replaced silently and the stored
                    // expression is left as it is.
                    Model.ChangeFaceSample(args.ScreenshotFaceSample, args.ExtractionEngine);
                 }
            }
        }
        #endregion
        /// <summary>
        /// Treats a stored sample as missing when any link on the path to its image data is null or
        /// the data array is empty.
        /// </summary>
        private bool ScreenshotIsMissing()
        {
            if (Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample == null
                || Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image == null
                || Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data == null
                || Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data.Length == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false only when width and vertical DPI equal the baseline and the height either
        /// matches too or ApplyWhenDifferentSize is true. Example: a baseline of 800x600 at 96 DPI
        /// against a sample of 800x600 at 96 gives false, while a sample of 1024x600 gives true.
        /// </summary>
        private bool SizeOrResolutionDiffer(FaceSample faceSample)
        {
            // When ApplyWhenDifferentSize is true the height comparison is skipped, but width and
            // resolution still decide the result.
            if (ApplyWhenDifferentSize || tempHeight == faceSample.Image.Height)
            {
                if (tempWidth == faceSample.Image.Width)
                {
                    return (tempResolution != faceSample.VerticalResolutionDpi);
                }
            }
            return true;
        }

        /// <summary>
        /// Any answer other than Yes drops the new screenshot and leaves the stored sample and
        /// expression unchanged.
        /// </summary>
        private void OnTitlesDifferMessageBoxClosed(ConfirmDialogArgs e)
        {
            if (e.MessageResult == MessageBoxResult.Yes)
            {
                var faceSampleEx = e.Tag as FaceSampleEx;
                if (faceSampleEx != null)
                {
                    // After the title change is accepted, the size check still runs, so the user
                    // may be asked a second time before anything is applied.
                    if (SizeOrResolutionDiffer(faceSampleEx.FaceSample))
                    {
                        
                        var dialogArgs = new ConfirmDialogArgs();
                        dialogArgs.Message = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_SizesDifferMainInstruction");
                        dialogArgs.SecondaryText = App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_PopupMessages_SizesDifferConfirm");
                        dialogArgs.Tag = faceSampleEx;
                        dialogArgs.Callback = OnSizeDifferMessageBoxClosed;
                        MessageBoxService.ConfirmDialog(dialogArgs);
                    }
                    else
                    {
                        // Accepting the title difference replaces the match expression with the
                        // new recognized title, capped at 256 characters, before the sample is
                        // swapped.
                        Model.CurrentConfiguration.Header.SourceWindow.WindowTitleMatchExpression = TruncToMaxSize(faceSampleEx.FaceSample.RecognizedTitle);
                        Model.ChangeFaceSample(faceSampleEx.FaceSample, faceSampleEx.ExtractionEngine);
                    }
                }
            }
        }
        /// <summary>
        /// Limits a title to 256 characters, so a 300-character title keeps its first 256
        /// characters and shorter ones are returned unchanged.
        /// </summary>
        private string TruncToMaxSize(string title)
        {
            const int MaxSiteInCharacters = 256;
            if (title.Length > MaxSiteInCharacters)
            {
                return title.Substring(0, MaxSiteInCharacters);
            }
            return title;
        }

        /// <summary>
        /// Accepting the size difference applies the sample and also resets the expression to the
        /// new recognized title.
        /// </summary>
        private void OnSizeDifferMessageBoxClosed(ConfirmDialogArgs e)
        {
            if (e.MessageResult == MessageBoxResult.Yes)
            {
                var faceSampleEx = e.Tag as FaceSampleEx;
                if (faceSampleEx != null)
                {
                    Model.CurrentConfiguration.Header.SourceWindow.WindowTitleMatchExpression = TruncToMaxSize(faceSampleEx.FaceSample.RecognizedTitle);
                    Model.ChangeFaceSample(faceSampleEx.FaceSample, faceSampleEx.ExtractionEngine);
                }
            }
        }

        /// <summary>
        /// Every shown value reads through to the configuration, so a configuration change is
        /// answered by refreshing all of them.
        /// </summary>
        public void OnConfigurationChanged(ConfigurationChangedEventArgs e)
        {
            RaiseAllUIEvents();
        }
        #region helper methods
        /// <summary>
        /// Converts a wildcard pattern into an anchored regex: Regex.Escape escapes every regex
        /// character, after which the escaped '*' and '?' are turned back into wildcards. Example:
        /// "Invoice*" becomes "^Invoice.*$", which matches "Invoice 42" but not "My Invoice".
        /// </summary>
        private string WildcardToRegex(string pattern)
        {
            return "^" + Regex.Escape(pattern).
            Replace("\\*", ".*").
            Replace("\\?", ".") + "$";
        }
        private string ClearExceptionChars(string CheckedValue)
        {
            CheckedValue.Trim();

            CheckedValue.Replace("[", "");
            CheckedValue.Replace("]", "");
            CheckedValue.Replace("{", "");
            CheckedValue.Replace("}", "");
            CheckedValue.Replace("<", "");
            CheckedValue.Replace(">", "");

            return CheckedValue;
        }
        #endregion

        #region event helpers
        /// <summary>
        /// Wires the three aggregator events to the public handlers; these handlers are otherwise
        /// not called from inside the class.
        /// </summary>
        private void RegisterEvents()
        {
            EventService.Aggregator.GetEvent<Events.ScreenshotChanged>().Subscribe(OnScreenshotChanged);
            EventService.Aggregator.GetEvent<Events.ScreenshotLoaded>().Subscribe(OnScreenshotLoaded);
            EventService.Aggregator.GetEvent<Events.ConfigurationChanged>().Subscribe(OnConfigurationChanged);
        }

        /// <summary>
        /// Lists every model-derived property the view binds to; a new binding that reads through
        /// Model must be added here or it will go stale after a screenshot or configuration change.
        /// </summary>
        private void RaiseAllUIEvents()
        {
            OnPropertyChanged("TitleMatchExpression");
            OnPropertyChanged("RecognizedTitle");
            OnPropertyChanged("ImageData");
            OnPropertyChanged("ApplyWhenDifferentSize");
            OnPropertyChanged("VerticalResolutionDpi");
            OnPropertyChanged("ImageWidth");
            OnPropertyChanged("ImageHeight");
            OnPropertyChanged("WarningSignVisibility");
            OnPropertyChanged("WarningText");
            OnPropertyChanged("WarningForeground");
            OnPropertyChanged("ClientHeight");
            OnPropertyChanged("ClientWidth");
            OnPropertyChanged("ClientAreaX");
            OnPropertyChanged("ClientAreaY");
            OnPropertyChanged("ExtractionToolkit");
        }
        #endregion

        #endregion

        #region properties

        #region [01] WindowTitlePattern
        /// <summary>
        /// Choosing UseTitleRecognition overwrites the expression with the recognized title, and
        /// through that setter it also refreshes the warning properties.
        /// </summary>
        public WindowMatchType WindowMatchPattern
        {
            get
            {
                return _windowMatchPattern;
            }
            set
            {
                _windowMatchPattern = value;

                // UseWildcards leaves the current expression alone so the user can go on editing
                // it.
                if (value == WindowMatchType.UseTitleRecognition)
                {
                    TitleMatchExpression = RecognizedTitle;
                }

                OnPropertyChanged("WindowMatchPattern");
                OnPropertyChanged("TitleMatchTextEnabled");
            }
        }
        #endregion

        public string ConfigureWindowSecondaryInstruction
        {
            get
            {
                return
                    App.Instance.SCC.LanguageHandler.GetLocalizedString(
                        "Configurator_ConfigurePage_txtInfoLabelOnTop_SI");
            }
        }

        #region [04] WindowTitleMatchOptions
        public List<string> WindowTitleMatchOptions
        {
            get
            {
                return windowTitleMatchOptions;
            }
        }
        #endregion

        #region [05] TitleMatchTextEnabled
        /// <summary>
        /// Derived from WindowMatchPattern and refreshed by its setter; the expression is editable
        /// only in wildcard mode.
        /// </summary>
        public bool TitleMatchTextEnabled
        {
            get
            {
                return (WindowMatchPattern == WindowMatchType.UseWildcards);
            }
        }
        #endregion

        #region [06] ImageData
        /// <summary>
        /// Returns an empty array rather than null when no sample is stored.
        /// </summary>
        public byte[] ImageData
        {
            get
            {
                if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample != null)
                {
                    return Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Data;
                }
                return new byte[0];
            }
        }
        #endregion

        #region [07] RecognizedTitle
        /// <summary>
        /// Returns an empty string when no sample exists, which IsExpressionCorrect then treats as
        /// a title to match against.
        /// </summary>
        public string RecognizedTitle
        {
            get
            {
                if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample != null)
                {
                    return Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.RecognizedTitle;
                }
                return string.Empty;
            }
        }
        #endregion

        #region [08] IsExpressionCorrect
        
        /// <summary>
        /// The sign is hidden only when the expression definitely matches; a wildcards-only result
        /// (null) keeps it visible.
        /// </summary>
        public Visibility WarningSignVisibility
        {
            get
            {
                bool? expressionCorrect = IsExpressionCorrect();
                if (expressionCorrect == true)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Selects one of three texts from the tri-state result: wildcards only, no match, or
        /// match.
        /// </summary>
        public string WarningText
        {
            get
            {
                bool? expressionCorrect = IsExpressionCorrect();
                if (expressionCorrect == null)
                {
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConfigurePage_infoExpressionNoWildcardsOnly");
                }
                if (expressionCorrect != null && !expressionCorrect.Value)
                {
                    return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConfigurePage_infoExpressionDoesntMatch");
                }
                return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConfigurePage_infoExpressionMatch"); 
            }
        }

        /// <summary>
        /// A new brush is created on each read; green only for a confirmed match, red for both null
        /// and false.
        /// </summary>
        public Brush WarningForeground
        {
            get
            {
                bool? expressionCorrect = IsExpressionCorrect();
                return expressionCorrect == true
                           ? new SolidColorBrush(Colors.Green)
                           : new SolidColorBrush(Colors.Red);
            }
        }
        #endregion

        #region [11] TitleMatchExpression
        /// <summary>
        /// Reads and writes the expression stored in the configuration's source window and falls
        /// back to the recognized title when there is no source window.
        /// </summary>
        public string TitleMatchExpression
        {
            get
            {
                if ((Model.CurrentConfiguration != null)
                    && (Model.CurrentConfiguration.Header.SourceWindow != null))
                {
                    return Model.CurrentConfiguration.Header.SourceWindow.WindowTitleMatchExpression;
                }
                // With no source window the setter below stores nothing, so the value shown is
                // always the recognized title.
                return RecognizedTitle;
            }
            set
            {
                if ((Model.CurrentConfiguration != null) && (Model.CurrentConfiguration.Header.SourceWindow != null))
                {
                    // Values are capped at 256 characters before they are stored; the
                    // notifications below are raised even when nothing could be stored.
                    Model.CurrentConfiguration.Header.SourceWindow.WindowTitleMatchExpression = TruncToMaxSize(value);
                }
                OnPropertyChanged("TitleMatchExpression");
                OnPropertyChanged("WarningSignVisibility");
                OnPropertyChanged("WarningText");
                OnPropertyChanged("WarningForeground");
            }                
        }
        #endregion

        #region [12] ApplyWhenDifferentSize
        /// <summary>
        /// Reads the flag from the face layout and defaults to true when there is no configuration
        /// or layout.
        /// </summary>
        public bool ApplyWhenDifferentSize
        {
            get
            {
                if (Model.CurrentConfiguration == null
                    || Model.CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout == null)
                {
                    return true;
                }
                
                return Model.CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.ApplyWhenDifferentSize;
            }
            set
            {
                // Without a face layout the value is discarded and no change notification is
                // raised.
                if (Model.CurrentConfiguration != null
                    && Model.CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout != null)
                {
                    Model.CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.ApplyWhenDifferentSize = value;
                    OnPropertyChanged("ApplyWhenDifferentSize");
                }
            }
        }
        #endregion

        #region [13] VerticalResolutionDpi
        /// <summary>
        /// Vertical DPI of the stored sample, or 0 when there is none; the same null check and 0
        /// fallback apply to the size and client-area properties below.
        /// </summary>
        public uint VerticalResolutionDpi
        {
            get 
            {
                if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample != null)
                {
                    return Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.VerticalResolutionDpi;
                }
                return 0;
            }
        }
        #endregion

        #region [14] ImageWidth
        public uint ImageWidth
        {
            get 
            {
                if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample != null)
                {
                    return Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Width;
                }
                return 0;
            }
        }
        #endregion

        #region [15] ImageHeight
        public uint ImageHeight
        {
            get 
            {
                if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample != null)
                {
                    return  Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.Image.Height;
                }
                return 0;
            }
        }
        #endregion

        #region [16] ClientWidth
        /// <summary>
        /// Client-area values come from the sample's ClientArea rectangle; RaiseAllUIEvents
        /// refreshes them together with the other sample values.
        /// </summary>
        public double ClientWidth
        {
            get
            {
                if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample != null)
                {
                    return Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.ClientArea.Width;
                }
                return 0;
            }
        }
        #endregion

        #region [17] ClientHeigth
        public double ClientHeight
        {
            get 
            {
                if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample != null)
                {
                    return Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.ClientArea.Height;
                }
                return 0;
            }
        }
        #endregion

        #region [18] ClientAreaX
        public double ClientAreaX
        {
            get
            {
                if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample != null)
                {
                    return Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.ClientArea.Left;
                }
                return 0;
            }
        }
        #endregion

        #region [18] ClientAreaY
        public double ClientAreaY
        {
            get
            {
                if (Model.CurrentConfiguration != null && Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample != null)
                {
                    return Model.CurrentConfiguration.Body.Sample.FaceSamples.FaceSample.ClientArea.Top;
                }
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// Plain notifying property; it is filled from the configured engine at load time and from
        /// each loaded screenshot's engine.
        /// </summary>
        public string ExtractionToolkit
        {
            get { return extractionToolkit; }
            set
            {
                extractionToolkit = value;
                OnPropertyChanged("ExtractionToolkit");
            }
        }

        /// <summary>
        /// Every assignment through this setter publishes an information message telling the user
        /// to capture again, even when the value does not change.
        /// </summary>
        public bool IsClipboardOnly
        {
            get { return isClipboardOnly; }
            set
            {
                isClipboardOnly = value;
                OnPropertyChanged("IsClipboardOnly");
                // The message is sent through the aggregator's ShowMessageBox event rather than
                // MessageBoxService, so whoever subscribes to that event displays it.
                var message = App.Instance.SCC.LanguageHandler.GetLocalizedString("Confiugrator_Popup_Messages_InformTo_RecaptureAfterClipboardOnlyChange");
                var args = new ShowMessageBoxEventArgs(this, Enums.MessageType.Information, message);
                EventService.Aggregator.GetEvent<Events.ShowMessageBox>().Publish(args);
            }
        }

        #endregion

        #endregion

        #region Delegates
        /// <summary>
        /// Signature of the events raised for a capture request and for OCR header loading; each
        /// carries a start timestamp.
        /// </summary>
        public delegate void CaptureScreenshotClickedDelegate(Object sender, ScreenshotLoadingEventArgs args);
        public delegate void StartLoadingOCRHeadersDelegate(Object sender, OCRHeadersLoadingEventArgs args);
        #endregion



       
    }

    /// <summary>
    /// Pairs a captured sample with the engine that produced it so that both can ride in a dialog's
    /// Tag and be applied together in the callback.
    /// </summary>
    class FaceSampleEx
    {
        public FaceSample FaceSample { get; set; }
        public ExtractionEngine ExtractionEngine { get; set; }
    }
}
