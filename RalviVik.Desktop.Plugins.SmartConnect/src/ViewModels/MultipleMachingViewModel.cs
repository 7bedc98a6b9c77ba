using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using RalviVik.Desktop.Plugins.SmartConnect.Configurations;
using System.Windows;
using RalviVik.Desktop.Plugins.SmartConnect.Models;
using RalviVik.Desktop.Plugins.SmartConnect.Commands;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
namespace RalviVik.Desktop.Plugins.SmartConnect.ViewModels
{
    /// <summary>
    /// Backs the chooser shown when several window and configuration combinations match, and
    /// decides which columns and which instruction text to show.
    /// </summary>
    public class MultipleMachingViewModel : ViewModelBase
    {
        #region Private Members

        private readonly MultipleMatchingModel model;
        private bool allMatchesForSameWindow;
        private bool allMatchesForSameConfiguration;
        private Visibility configurationNameVisibility;
        private Visibility windowTitleVisibility;

        #endregion //Private Members

        #region Public Members

        /// <summary>
        /// Constructor of this class
        /// </summary>
        /// <param name="combinationList">This combination of config and window will be used in the view.</param>
        public MultipleMachingViewModel(IEnumerable<ConfigurationWindowCombination> combinationList)
        {
            this.model = new MultipleMatchingModel();
            foreach (var configWin in combinationList)
            {
                this.model.Match.Add(configWin);
            }
            // SetVisibilities reads the flags, so SetMatchingFlags must run first. The combination
            // list must hold at least one entry, because both steps read Match[0] unchecked.
            SetMatchingFlags();
            SetVisibilities();
        }

        /// <summary>
        /// Sets the flags that indicate if all matches share the same window or the same configuration
        /// </summary>
        private void SetMatchingFlags()
        {
            this.allMatchesForSameWindow = true;
            // Windows are compared by handle, so two distinct windows with the same title still
            // count as different windows.
            IntPtr windowHandle = this.Model.Match[0].WindowInfo.hWnd;
            foreach (var match in Model.Match)
            {
                if (match.WindowInfo.hWnd != windowHandle)
                {
                    allMatchesForSameWindow = false;
                    break;//we store the result so we can leave the foreach loop
                }
            }
            this.allMatchesForSameConfiguration = true;
            // Configurations are compared by header Guid, not by name, so two configurations that
            // share a name but differ in Guid count as different.
            Guid guid = Model.Match[0].SCConfig.Header.Guid;
            foreach (var match in this.Model.Match)
            {
                if (!match.SCConfig.Header.Guid.Equals(guid))
                {
                    allMatchesForSameConfiguration = false;
                    break;//we have our result so we can leave the foreach loop
                }
            }
        }


        private void SetVisibilities()
        {
            this.configurationNameVisibility = Visibility.Visible;
            // A value that is the same for every match tells the user nothing, so its column is
            // collapsed.
            if (this.AllMatchesForSameConfiguration)
            {
                this.configurationNameVisibility = Visibility.Collapsed;
            }
            this.windowTitleVisibility = Visibility.Visible;
            if (this.AllMatchesForSameWindow)
            {
                this.windowTitleVisibility = Visibility.Collapsed;
            }
            // now pass the collapse inforamtion to the view to hide the approbiate views
            foreach (var match in model.Match)
            {
                match.ConfigurationNameVisibility = ConfigurationNameVisibility;
                match.WindowTitleVisibility = WindowTitleVisibility;
            }
        }
        #endregion //Public Members


        #region Binding Members

        /// <summary>
        /// This property holds the MultipleMatchingModel class to be used in the view.
        /// </summary>
        public MultipleMatchingModel Model
        {
            get
            {
                return this.model;
            }
        }

        /// <summary>
        /// This property holds the MatchViewModel.MainInstruction localization label
        /// </summary>
        public string MatchingViewMainInstruction
        {
            get { 
                string matchingViewMainInstruction = Properties.Resources.SelectWindowAndConfiguration;             
                // The same-window case is checked first. With a single match both flags are true,
                // so SelectMatch with that window's title is shown.
                if (this.AllMatchesForSameWindow)
                {
                    matchingViewMainInstruction = String.Format(Properties.Resources.SelectMatch, this.Model.Match[0].WindowInfo.Title);
                }
                else if (this.AllMatchesForSameConfiguration)
                {
                    matchingViewMainInstruction = String.Format(Properties.Resources.SelectWindow, this.Model.Match[0].SCConfig.Header.Name);
                }

                return matchingViewMainInstruction; 
            }
        }

        /// <summary>
        /// Indicates if we find the same window for all matches
        /// </summary>
        /// <returns>True if the same window was found in all matches</returns>
        public bool AllMatchesForSameWindow
        {
            get
            {
                return this.allMatchesForSameWindow;
            }
        }

        public bool AllMatchesForSameConfiguration
        {
            get
            {
                return this.allMatchesForSameConfiguration;
            }
        }


        /// <summary>
        /// Visibility of the ConfigurationName field
        /// </summary>
        public Visibility ConfigurationNameVisibility
        {
            get { return this.configurationNameVisibility; }
        }

        /// <summary>
        /// Visibility of the WindowTitle field
        /// </summary>
        public Visibility WindowTitleVisibility
        {
            get { return this.windowTitleVisibility; } 
        }
        /// <summary>
        /// Window of the view. Will be set after constructor in the view.
        /// </summary>
        public Window View { get; set; }

        /// <summary>
        /// This property holds the RunMatchConfigurationCommand class to be used in the view.
        /// </summary>
        public RunMatchConfigurationCommand RunConfigurationCommand
        {
            get
            {
                // Every read of the property returns a new command bound to this view model.
                return new RunMatchConfigurationCommand(this);
            }
        }

        #endregion //Binding Members
    }
}
