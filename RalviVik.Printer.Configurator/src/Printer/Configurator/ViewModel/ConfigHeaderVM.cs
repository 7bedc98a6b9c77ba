/*
 * Wraps one PrinterConfigurationHeader for display in a list of saved configurations. It turns the
 * header's dates, thumbnail, active flag and configured activities into strings, visibilities and
 * nested ActivityVM rows. These values are recomputed from Model on every read and are never
 * cached. User actions are not applied here: double-clicking and toggling Active each send a
 * Messenger message for another component to handle. Model is set in the constructor, and nearly
 * every getter dereferences it, so it must not be null.
 */
using RalviVik.Jobs.Config;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using RalviVik.Silverlight.Common;
using RalviVik.Printer.Configurator.Infrastructure;
using System.Windows.Media;
using System.Windows.Resources;

namespace RalviVik.Printer.Configurator.ViewModel
{
    /// <summary>
    /// Row view model for one saved configuration: its dates, thumbnail, active flag, and the
    /// activities shown in the overview.
    /// </summary>
    public class ConfigHeaderVM : ViewModelBase
    {
        #region Construction
        /// <summary>
        /// Created once in the constructor; the private setter keeps the same command instance for
        /// the lifetime of the row, so bindings never need to pick up a replacement.
        /// </summary>
        public RelayCommand ConfigDoubleClicked { get; private set; }

        /// <summary>
        /// The overview list is stored by reference, not copied, so later changes to it appear the
        /// next time Activities is read.
        /// </summary>
        public ConfigHeaderVM(PrinterConfigurationHeader model, List<ProcessType> activitiesShownInOverview)
        {
            this.activitiesShownInOverview = activitiesShownInOverview;
            this.Model = model;

            ConfigDoubleClicked = new RelayCommand(() => 
                {
                    // Double-click sends this header to whoever handles GetConfiguration in order
                    // to load it.
                    Messenger.Default.Send(this, MessageToken.GetConfiguration);
                });
        }
        #endregion

        #region Model Property
        /// <summary>
        /// Sets both which process types appear in the Activities row and the order they appear in.
        /// </summary>
        private List<ProcessType> activitiesShownInOverview;

        /// <summary>
        /// Name passed to RaisePropertyChanged by the Model setter.
        /// </summary>
        public const string ModelPropertyName = "Model";

        private PrinterConfigurationHeader _model = null;

        public string CreationDateString
        {
            get
            {
                // MinValue stands for an unknown date and shows localized text instead of a time.
                if (Model.DateCreated == DateTime.MinValue)
                    return App.Instance.Localization.GetLocalizedString("DWPC_ManageConfigurations_DateNotAvailable");
                DateTime date = Model.DateCreated.ToLocalTime();
                // Local date plus zero-padded 24-hour time; 9:05 becomes "09:05".
                return date.ToShortDateString() + " - " + date.Hour.ToString("D2") + ":" + date.Minute.ToString("D2");
            }
        }

        /// <summary>
        /// Uses the same MinValue sentinel and date format as CreationDateString, but reads
        /// Model.Timestamp. ToLocalTime treats an Unspecified kind as UTC, so the stored value is
        /// assumed to be UTC.
        /// </summary>
        public string ModificationDateString
        {
            get
            {
                if (Model.Timestamp == DateTime.MinValue)
                    return App.Instance.Localization.GetLocalizedString("DWPC_ManageConfigurations_DateNotAvailable");
                DateTime date = Model.Timestamp.ToLocalTime();
                return date.ToShortDateString() + " - " + date.Hour.ToString("D2") + ":" + date.Minute.ToString("D2");
            }
        }

        /// <summary>
        /// Returns the header's thumbnail bytes only when they exist and are non-empty.
        /// </summary>
        public byte[] Thumbnail
        {
            get
            {
                if (Model.Thumbnail != null && Model.Thumbnail.Data != null && Model.Thumbnail.Data.Length > 0)
                    return Model.Thumbnail.Data;
                // An empty array is returned instead of null, so image bindings always get a
                // value.
                return new byte[0];
            }
        }

        /// <summary>
        /// Uses the opposite of the Thumbnail check, so this placeholder is Visible exactly when
        /// Thumbnail returns an empty array.
        /// </summary>
        public Visibility NoSampleDocAssignedVisibility
        {
            get 
            {
                if (Model.Thumbnail == null || Model.Thumbnail.Data == null || Model.Thumbnail.Data.Length == 0)

                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The cover element is collapsed in every case; the getter does not read the model.
        /// </summary>
        public Visibility CoverVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Derived from NoSampleDocAssignedVisibility, so the two elements are never visible at the
        /// same time.
        /// </summary>
        public Visibility SampleDocAssignedVisibility
        {
            get
            {
                if (NoSampleDocAssignedVisibility == Visibility.Visible)
                    return Visibility.Collapsed;
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// The inactive marker is shown whenever Model.Active is false.
        /// </summary>
        public Visibility InactiveIndicatorVisibility
        {
            get
            {
                if (Model.Active)
                    return Visibility.Collapsed;
                return Visibility.Visible;
            }
        }

        public string InactiveConfigTooltip
        {
            get
            {
                return App.Instance.Localization.GetLocalizedString("DWPC_ManageConfigurations_NotActive");
            }
        }

        /// <summary>
        /// Despite the name, only Active is raised here.
        /// </summary>
        public void RaiseAllPropertiesChanged()
        {
            RaisePropertyChanged("Active");
        }

        /// <summary>
        /// The getter reads the model directly, so a set does not change the returned value until
        /// the message receiver updates Model.Active. The setter raises no notification of its own.
        /// </summary>
        public bool Active
        {
            get
            {
                return Model.Active;
            }
            // The model is not changed here; the request is sent as a message, and the receiver is
            // expected to update Model.Active and then call RaiseAllPropertiesChanged.
            set
            {
                if (Model.Active != value)
                {
                    Messenger.Default.Send(new ActivateConfigEventArgs(this, value));
                }
            }
        }

        /// <summary>
        /// The equality check compares references, so assigning the same header object raises
        /// nothing. Only "Model" is raised; derived properties such as Active or CreationDateString
        /// get no notification from this setter.
        /// </summary>
        public PrinterConfigurationHeader Model
        {
            get
            {
                return _model;
            }

            set
            {
                if (_model == value)
                {
                    return;
                }

                _model = value;
                RaisePropertyChanged(ModelPropertyName);
            }
        }

        /// <summary>
        /// A new collection is built on every get, in the order of activitiesShownInOverview; types
        /// with no configured activity are left out.
        /// </summary>
        public BulkObservableCollection<ActivityVM> Activities
        {
            get
            {
                // A fresh collection on each read means that any change to the list view model is
                // lost the next time the binding reads Activities.
                BulkObservableCollection<ActivityVM> activityVMsToReturn = new BulkObservableCollection<ActivityVM>();

                // When the header has no configured activities, the result is an empty collection,
                // and GetConfiguredActivity is never reached with a null list.
                if (Model.ConfiguredActivities != null)
                {
                    ConfiguredActivity activity;
                    foreach (ProcessType currentActivityType in activitiesShownInOverview)
                    {
                        activity = GetConfiguredActivity(currentActivityType);
                        if(activity != null)
                        {
                            // For example, ProcessType.PrintAction gives the localization key
                            // "DWPC_ActivityName_PrintAction". Selected is copied from
                            // activity.Configured when the row is built, and NameColor depends on
                            // it.
                            activityVMsToReturn.Add(new ActivityVM()
                            {
                                Model = activity,
                                Name = App.Instance.Localization.GetLocalizedString(String.Format("DWPC_ActivityName_{0}", currentActivityType.ToString())),
                                Selected = activity.Configured

                            });
                        }
                    }
                }

                return activityVMsToReturn;
            }
        }

        /// <summary>
        /// Returns the first entry of the given type, or null when there is none.
        /// </summary>
        private ConfiguredActivity GetConfiguredActivity(ProcessType actType)
        {
            ConfiguredActivity toReturn = null;

            // This is a linear scan. When several entries share a type, only the earliest one is
            // shown.
            foreach (ConfiguredActivity currentConfActivity in Model.ConfiguredActivities)
            {
                if (currentConfActivity.Type == actType)
                {
                    toReturn = currentConfActivity;
                    break;
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Guid.ToString uses the default hyphenated 32-digit format.
        /// </summary>
        public string IdString
        {
            get
            {
                return Model.Guid.ToString();
            }
        }

        #endregion
        /// <summary>
        /// A plain class with no change notification. Assigning Selected or Model after creation
        /// does not update bound brushes or icons until they are read again.
        /// </summary>
        public class ActivityVM
        {
            public ConfiguredActivity Model { get; set; }
            public string Name { get; set; }
            public bool Selected { get; set; }
            
            /// <summary>
            /// A new brush is created on every read: green for a selected activity and dark gray
            /// otherwise.
            /// </summary>
            public SolidColorBrush NameColor
            {
                get
                {
                    if (Selected)
                    {
                       return new SolidColorBrush(Colors.Green);
                    }
                    else
                    {
                       return new SolidColorBrush(Colors.DarkGray);
                    }
                }
            }

            /// <summary>
            /// The icon is loaded from the assembly resources on every read. For example,
            /// Separation resolves to "Images/Act_Separate_24.png".
            /// </summary>
            public byte[] EnabledIcon
            {
                get 
                {
                    // Types not listed here use the generic ok icon; DisabledIcon falls back in
                    // the same way to the delete icon.
                    string iconFileName = "ok_24.png";

                    switch (Model.Type)
                    {
                        case ProcessType.Separation:
                            iconFileName = "Act_Separate_24.png";
                            break;
                        case ProcessType.WatermarkProcess:
                            iconFileName = "Act_Overlay_24.png";
                            break;
                        case ProcessType.IndexBySample:
                            iconFileName = "Act_Index_24.png";
                            break;
                        case ProcessType.PrintAction:
                            iconFileName = "Act_Print_24.png";
                            break;
                        case ProcessType.ImportProcess:
                            iconFileName = "Act_Import_24.png";
                            break;
                        case ProcessType.ClassificationProcess:
                            iconFileName = "Act_RecognizeMetadata_24.png";
                            break;
                    }

                    return LoadImageFromResources("Images/" + iconFileName);
                }
            }

            /// <summary>
            /// Uses the same type mapping as EnabledIcon, but with the "_Disabled" variants.
            /// </summary>
            public byte[] DisabledIcon
            {
                get
                {
                    string iconFileName = "delete_2_24.png";

                    switch (Model.Type)
                    {
                        case ProcessType.Separation:
                            iconFileName = "Act_Separate_Disabled_24.png";
                            break;
                        case ProcessType.WatermarkProcess:
                            iconFileName = "Act_Overlay_Disabled_24.png";
                            break;
                        case ProcessType.IndexBySample:
                            iconFileName = "Act_Index_Disabled_24.png";
                            break;
                        case ProcessType.PrintAction:
                            iconFileName = "Act_Print_Disabled_24.png";
                            break;
                        case ProcessType.ImportProcess:
                            iconFileName = "Act_Import_Disabled_24.png";
                            break;
                        case ProcessType.ClassificationProcess:
                            iconFileName = "Act_RecognizeMetadata_Disabled_24.png";
                            break;
                    }

                    return LoadImageFromResources("Images/" + iconFileName);
                }
            }

            private byte[] LoadImageFromResources(string relativeUri)
            {
                string assemblyName = "RalviVik.Printer.Configurator";
                // Pack-style relative URI, e.g.
                // "RalviVik.Printer.Configurator;component/Images/ok_24.png".
                Uri uri = new Uri(string.Format("{0};component/{1}", assemblyName, relativeUri), UriKind.Relative);
                StreamResourceInfo streamInfo = Application.GetResourceStream(uri);
                BinaryReader br = new BinaryReader(streamInfo.Stream);
                // The whole stream is read at once; the int cast limits this to resources below 2
                // GB.
                byte[] imageBuffer = br.ReadBytes((int)streamInfo.Stream.Length);
                // Closing the BinaryReader also closes the underlying resource stream.
                br.Close();
                return imageBuffer;
            }
        }
    }
}
