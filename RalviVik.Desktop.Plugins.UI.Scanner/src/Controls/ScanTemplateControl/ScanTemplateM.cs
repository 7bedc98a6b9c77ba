using System;
using System.Linq;
using System.Runtime.Serialization;
using RalviVik.Desktop.CaptureService.Contract;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;
using RalviVik.Desktop.Plugins.UI.Scanner.Common;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl;
using Environment = System.Environment;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl
{
    /// <summary>
    /// Each instance can be stored to a file.
    /// Therefore all members must be serializable.
    /// </summary>
    [DataContract]
    public class ScanTemplateM : ITemplate
    {
        /// <summary>
        /// Container of all single boolean properties of the object, that will be cached by the method <see cref="ScanTemplateM.CommitCurrentVersion"/> and restored by <see cref="ScanTemplateM.RestoreToPreviousVersion"/>:
        /// These are: <br></br>
        /// AutoUploadDelay, Brightness, Chromaticity, Contrast, DeviceCapabilities, DeviceInformation, ImageSize, IsAutoSplitEnabled, IsDiscardBlankPagesEnabled, IsEnhancementEnabled,
        /// IsNativeUserInterfaceEnabled, IsSecureScan, IsShowPreviewEnabled, Mode, OcrCulture, Orientation, PaperFormat, Resolution, Source
        /// </summary>
        private bool wasOnceChanged;       
        /// <summary>
        /// Holds the snapshot taken by CommitCurrentVersion. It stays null until the first commit,
        /// and while it is null IsChanged is false and RestoreToPreviousVersion restores nothing.
        /// </summary>
        private ScanTemplateM restoreCache;

        [DataMember]
        public Guid ID { get; private set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public DeviceInformation DeviceInformation { get; set; }

        [DataMember]
        public DeviceCapabilities DeviceCapabilities { get; set; }

        [DataMember]
        public Source Source { get; set; }

        [DataMember]
        public Mode Mode { get; set; }

        [DataMember]
        public Chromaticity Chromaticity { get; set; }

        [DataMember]
        public CustomImageSize ImageSize { get; set; }

        [DataMember]
        public PaperFormat PaperFormat { get; set; }

        [DataMember]
        public Orientation Orientation { get; set; }

        [DataMember]
        public Resolution Resolution { get; set; }

        [DataMember]
        public Contrast Contrast { get; set; }

        [DataMember]
        public Brightness Brightness { get; set; }

        [DataMember]
        public int AutoUploadDelay { get; set; }

        [DataMember(IsRequired=false)]
        public String OcrCulture { get; set; }

        [DataMember(IsRequired=false)]
        public Boolean IsEnhancementEnabled { get; set; }
    
        [DataMember(IsRequired=false)]
        public Boolean IsAutoSplitEnabled { get; set; }

        [DataMember(IsRequired=false)]
        public Boolean IsDiscardBlankPagesEnabled { get; set; }

        [DataMember(IsRequired=false)]
        public Boolean IsNativeUserInterfaceEnabled { get; set; }

        /// <summary>
        /// This property has no DataMember, so it is never written to file. A loaded template
        /// always starts with false.
        /// </summary>
        public Boolean IsSecureScan { get; set; }

        [DataMember(IsRequired=false)]
        public Boolean IsShowPreviewEnabled { get; set; }
        
        public ScanTemplateM()
            : this(Guid.NewGuid())
        {            
        }

        // This gets rid of a possible NullReferenceException, when someone calls changed without anybody listening.
        private EventHandler events = (sender, e) => { return; };

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            events = (sender, e) => { return; };
        }

        /// <summary>
        /// Deserialization bypasses this constructor, so the defaults set here apply only to
        /// templates built in code.
        /// </summary>
        public ScanTemplateM(Guid id)
        {
            ID                = id;
            AutoUploadDelay   = 0;
            IsSecureScan      = false;
        }

        public AcquisitionProperties CreateAcquisitionProperties()
        {
            return new AcquisitionProperties
                       {
                           Source                    = Source,
                           Mode                      = Mode,
                           Chromaticity              = Chromaticity,
                           Resolution                = Resolution,
                           PaperFormat               = PaperFormat,
                           ImageSize                 = ImageSize,
                           Orientation               = Orientation,
                           Contrast                  = Contrast,
                           Brightness                = Brightness,
                           ShowNativeUserInterface   = IsNativeUserInterfaceEnabled,
                           DiscardBlankPages         = IsDiscardBlankPagesEnabled,
                           CreateSecureImage         = IsSecureScan,
                           OutputPath = GetPathForTempImages()
                       };
        }

        /// <summary>
        /// All scans go to one fixed folder under the user's local application data. Every template
        /// shares it.
        /// </summary>
        private string GetPathForTempImages()
        {
            string roamingAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string pathToTemp     = System.IO.Path.Combine(roamingAppData, @"RalviVik\Desktop\ValmeMexTemp");
            return pathToTemp;
        }

        /// <summary>
        /// Determines if this object differs from the version saved by <see cref="ScanTemplateM.CommitCurrentVersion"/>.<br></br>
        /// If there is no restore cached object yet, the method returns false.<br></br>
        /// The method will return true for the first change of the object after <see cref="ScanTemplateM.CommitCurrentVersion"/> was called. 
        /// This is true even if you reverse the change later.
        /// </summary>
        /// <returns>True if there are changes. False if there is no cached version or the object wasn't changed.</returns>
        public bool IsChanged
        {
            get
            {
                // Without a snapshot there is nothing to compare against, so the check stops here
                // and wasOnceChanged stays untouched.
                if (restoreCache == null)
                {
                    return false; // since we cannot set wasOnceChanged we have to return here.
                }

                // Once a difference has been seen, the answer stays true until the next commit or
                // restore. This holds even if the value is set back to the snapshot value.
                if (wasOnceChanged)
                {
                    return true;
                }

                if (restoreCache.AutoUploadDelay != AutoUploadDelay)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.Brightness != Brightness)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.Chromaticity != Chromaticity)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.Contrast != Contrast)
                {
                    wasOnceChanged = true;
                }
                // DeviceCapabilities, DeviceInformation and ImageSize are compared by reference.
                // Assigning an equal but different instance counts as a change, while changing the
                // shared instance in place does not.
                if (!ReferenceEquals(restoreCache.DeviceCapabilities, DeviceCapabilities))
                {
                    wasOnceChanged = true;
                }
                if (!ReferenceEquals(restoreCache.DeviceInformation, DeviceInformation))
                {
                    wasOnceChanged = true;
                }
                // ReSharper disable RedundantNameQualifier
                if (!ReferenceEquals(restoreCache.ImageSize, ImageSize))
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.IsAutoSplitEnabled != IsAutoSplitEnabled)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.IsDiscardBlankPagesEnabled != IsDiscardBlankPagesEnabled)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.IsEnhancementEnabled != IsEnhancementEnabled)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.IsNativeUserInterfaceEnabled != IsNativeUserInterfaceEnabled)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.IsSecureScan != IsSecureScan)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.IsShowPreviewEnabled != IsShowPreviewEnabled)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.Mode != Mode)
                {
                    wasOnceChanged = true;
                }
                // String != compares by value, so an equal culture name held in a different string
                // instance is not a change.
                if (restoreCache.OcrCulture != OcrCulture)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.Orientation != Orientation)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.PaperFormat != PaperFormat)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.Resolution != Resolution)
                {
                    wasOnceChanged = true;
                }
                if (restoreCache.Source != Source)
                {
                    wasOnceChanged = true;
                }
                // ReSharper restore RedundantNameQualifier

                return wasOnceChanged;
            }
        }

        /// <summary>
        /// Saves the current version in another object. This second object is used for the restore and the check of changes
        /// </summary>
        public void CommitCurrentVersion()
        {
            wasOnceChanged = false;
            // The snapshot is a plain ScanTemplateM with its own new ID. Only the listed
            // properties are copied into it, so ID and Name are not part of the snapshot.
            restoreCache = new ScanTemplateM();

            restoreCache.AutoUploadDelay = AutoUploadDelay;
            restoreCache.Brightness = Brightness;
            restoreCache.Chromaticity = Chromaticity;
            restoreCache.Contrast = Contrast;
            // Reference-typed members are shared with the snapshot, not cloned. Changing them in
            // place also changes the snapshot and is never seen by IsChanged.
            restoreCache.DeviceCapabilities = DeviceCapabilities;
            restoreCache.DeviceInformation = DeviceInformation;
            restoreCache.ImageSize = ImageSize;
            restoreCache.IsAutoSplitEnabled = IsAutoSplitEnabled;
            restoreCache.IsDiscardBlankPagesEnabled = IsDiscardBlankPagesEnabled;
            restoreCache.IsEnhancementEnabled = IsEnhancementEnabled;
            restoreCache.IsNativeUserInterfaceEnabled = IsNativeUserInterfaceEnabled;
            restoreCache.IsSecureScan = IsSecureScan;
            restoreCache.IsShowPreviewEnabled = IsShowPreviewEnabled;
            restoreCache.Mode = Mode;
            restoreCache.OcrCulture = OcrCulture;
            restoreCache.Orientation = Orientation;
            restoreCache.PaperFormat = PaperFormat;
            restoreCache.Resolution = Resolution;
            restoreCache.Source = Source;

            // Subscribers are notified after the snapshot is complete, so IsChanged called from a
            // handler returns false.
            events(this, EventArgs.Empty);
        }

        /// <summary>
        /// Restores all values from a cached object.
        /// </summary>
        public void RestoreToPreviousVersion()
        {
            // The flag is reset even when there is no snapshot. Handlers are still raised in that
            // case.
            wasOnceChanged = false;
            if (restoreCache != null)
            {
                // These properties match the list in CommitCurrentVersion. A property added to one
                // of the two methods has to be added to the other and to IsChanged as well.
                AutoUploadDelay = restoreCache.AutoUploadDelay;
                Brightness = restoreCache.Brightness;
                Chromaticity = restoreCache.Chromaticity;
                Contrast = restoreCache.Contrast;
                DeviceCapabilities = restoreCache.DeviceCapabilities;
                DeviceInformation = restoreCache.DeviceInformation;
                ImageSize = restoreCache.ImageSize;
                IsAutoSplitEnabled = restoreCache.IsAutoSplitEnabled;
                IsDiscardBlankPagesEnabled = restoreCache.IsDiscardBlankPagesEnabled;
                IsEnhancementEnabled = restoreCache.IsEnhancementEnabled;
                IsNativeUserInterfaceEnabled = restoreCache.IsNativeUserInterfaceEnabled;
                IsSecureScan = restoreCache.IsSecureScan;
                IsShowPreviewEnabled = restoreCache.IsShowPreviewEnabled;
                Mode = restoreCache.Mode;
                OcrCulture = restoreCache.OcrCulture;
                Orientation = restoreCache.Orientation;
                PaperFormat = restoreCache.PaperFormat;
                Resolution = restoreCache.Resolution;
                Source = restoreCache.Source;
            }

            events(this, EventArgs.Empty);
        }

        /// <summary>
        /// Event that will be risen, when any value of the object was changed. 
        /// For example, if a template was commited and after this one value in it was changed, this event will be risen. 
        /// The same is true for the RestoreToPreviousVersion method.
        /// To determine, if there were acutal changes, ask the method <see cref="ScanTemplateM.IsChanged"/>
        /// </summary>
        public event EventHandler Changed
        {
            add
            {
                // Lock-free add. Delegate.Combine builds a new delegate, and CompareExchange only
                // stores it if events has not changed meanwhile. Otherwise it retries with the
                // newer value, so concurrent subscribers are not lost.
                EventHandler raceSafeEvent = events;
                EventHandler oldHandler;
                do
                {
                    oldHandler = raceSafeEvent;
                    var newHandler = (EventHandler) Delegate.Combine(oldHandler, value);
                    raceSafeEvent = System.Threading.Interlocked.CompareExchange(ref events, newHandler, oldHandler);
                } while (raceSafeEvent != oldHandler);
            }
            remove
            {
                EventHandler raceSafeEvent = events;
                EventHandler oldHandler;
                do
                {
                    oldHandler = raceSafeEvent;
                    // Same retry loop for removal. Removing a handler that was never added leaves
                    // the list as it was.
                    var newHandler = (EventHandler) Delegate.Remove(oldHandler, value);
                    raceSafeEvent = System.Threading.Interlocked.CompareExchange(ref events, newHandler, oldHandler);
                } while (raceSafeEvent != oldHandler);
            }
        }

        /// <summary>
        /// Creates a copy of the oject, that has a TemplateID, that differs from the TemplateID of the source object.
        /// </summary>
        public ScanTemplateM CreateCopyWithNewId()
        {
            // The parameterless constructor gives the copy a new ID. Name is copied, but the copy
            // has no commit snapshot and no subscribers.
            ScanTemplateM copy = new ScanTemplateM
                                    {
                                        AutoUploadDelay = AutoUploadDelay,
                                        Brightness = Brightness,
                                        Chromaticity = Chromaticity,
                                        Contrast = Contrast,
                                        DeviceCapabilities = DeviceCapabilities,
                                        DeviceInformation = DeviceInformation,
                                        ImageSize = ImageSize,
                                        IsAutoSplitEnabled = IsAutoSplitEnabled,
                                        IsDiscardBlankPagesEnabled = IsDiscardBlankPagesEnabled,
                                        IsEnhancementEnabled = IsEnhancementEnabled,
                                        IsNativeUserInterfaceEnabled = IsNativeUserInterfaceEnabled,
                                        IsSecureScan = IsSecureScan,
                                        IsShowPreviewEnabled = IsShowPreviewEnabled,
                                        Mode = Mode,
                                        Name = Name,
                                        OcrCulture = OcrCulture,
                                        Orientation = Orientation,
                                        PaperFormat = PaperFormat,
                                        Resolution = Resolution,
                                        Source = Source
                                    };
            return copy;
        }

        /// <summary>
        /// To properly maintain the secret values, the settings should not be written back from the setting dialog.
        /// So instead of letting the settingsDialog write back the values, we let it raise a change event so that the
        /// control directly using the M (and not a copy of it) can do the writing back.
        /// In this particular case this would be <see cref="ScanTemplateControl"/>
        /// </summary>
        public void NotifyChanged()
        {
            // Raises Changed without comparing any values. Listeners decide what changed
            // themselves, for example through IsChanged.
            events(this, EventArgs.Empty);
        }
    }
}
