using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.Localization;
using RalviVik.Silverlight.SCConfigurator.Common;
using Telerik.Windows.Controls;
using System.Windows;
using Microsoft.Practices.Prism.ViewModel;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels {
    /// <summary>
    /// Base class for the view models of the single views
    /// </summary>
    public abstract class BaseViewModel : NotifyPropertyChanged {

        #region Properties

        #region Model
        /// <summary>
        /// Stores the settings data provider
        /// </summary>
        private ISCModelProvider m_Model;
        /// <summary>
        /// Gets or sets the data provider used by this model subclass
        /// </summary>
        /// <value>The data provider used by this model subclass</value>
        public ISCModelProvider Model { 
            get { 
                return m_Model; 
            } 
            // Raises a change notification on every set, even when the same provider is assigned
            // again.
            set { 
                m_Model = value; 
                this.OnPropertyChanged("Model"); 
            } 
        }
        #endregion

        #region Resources
        /// <summary>
        /// Gets the resources. This includes all language specific resources
        /// as well as the version information propery.
        /// </summary>
        /// <value>The resources. Includes all language specific resources as
        /// well as the version information propery</value>
        public CustomResources Resources {
            get {
                // Read through App.Instance on every access, so this needs the application to have
                // finished startup and SCC to be set.
                return App.Instance.SCC.CustomResources;
            }
        }
        #endregion

        #region LanguageHandler
        /// <summary>
        /// Gets the language handler for changing the language.
        /// </summary>
        /// <value>The language handler for changing the language.</value>
        public LocalizationHandler LanguageHandler {
            get {
                // Shared by all view models; a language change made through one affects every
                // screen.
                return App.Instance.SCC.LanguageHandler;
            }
        }
        #endregion

        /// <summary>
        /// Null when the parameterless constructor is used; subclasses must check before use.
        /// </summary>
        protected AppViewModel MainViewModel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the initial data was loaded via <see cref="LoadInitialData"/>.
        /// </summary>
        /// <value><c>true</c> if loaded initial data; otherwise, <c>false</c>.</value>
        protected bool LoadedInitialData { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Called after the view was navigated out.
        /// Does not work with views displayed via ModalWindow!
        /// View within another view will use NavigatedOut of the visible main view.
        /// </summary>
        public virtual void NavigatedOut() { }

        /// <summary>
        /// Called after the view was navigated to.
        /// Does not work with views displayed via ModalWindow!
        /// View within another view will use NavigatedTo of the visible main view.
        /// </summary>
        public virtual void NavigatedTo() { }

        /// <summary>
        /// Clears all event handlers of this model.
        /// </summary>
        public virtual void ClearEventHandlers() { }

        /// <summary>
        /// Gets the linked model data initially and populates with the settings values.
        /// </summary>
        public virtual void LoadInitialData() { }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseViewModel"/> class.
        /// </summary>
        public BaseViewModel() {
            // Reset here so LoadInitialData can tell whether it has already run for this instance.
            this.LoadedInitialData = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseViewModel"/> class.
        /// </summary>
        /// <param name="viewModel">The main view model containing this view.</param>
        public BaseViewModel(AppViewModel viewModel) : this() { 
            // The main view model must already have its Model set, because it is copied once here
            // and later changes to it are not followed. A null viewModel throws on the next line.
            this.MainViewModel = viewModel;
            this.Model = this.MainViewModel.Model;
        }
        #endregion

    }
}
