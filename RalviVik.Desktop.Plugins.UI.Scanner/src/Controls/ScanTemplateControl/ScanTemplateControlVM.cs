/*
 * Lets the user view, edit, save, save as, delete and reset the scan templates held in a
 * repository, while a scan setting control view model displays and edits a single template's
 * settings. A template comes in through Display, is committed, and is handed to the setting
 * control. Edits come back through SettingChanged, which retrieves a fresh template and moves to
 * Edit; InvalidSetting moves to Error. The CurrentViewState setter recomputes which of four
 * commands are enabled, and together with AreSettingsVisible it decides which buttons are shown.
 * Listeners learn about device availability and auto-split changes through two events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using RalviVik.Desktop.Plugins.UI.Scanner.Common;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.Dialogs;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl;
using RalviVik.Desktop.Plugins.UI.Scanner.Commands;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.Dialogs.NewScanProfileDialog;
using RalviVik.Desktop.Plugins.UI.Scanner.Properties;
using RalviVik.Wpf.Controls;
using System.Threading;
using RalviVik.Desktop.Logging;
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl
{
	/// <summary>
	/// ViewModel for ScanTemplateControl.xaml
	/// </summary>
	public class ScanTemplateControlVM : ControlBaseVM, IScanTemplateControlVM
	{
		#region readonly Fields

		private readonly Thread constructorThread;

		/// <summary>
		/// Holds all templates. Its count decides whether delete is enabled, and its names are
		/// passed to the save-as dialog.
		/// </summary>
		public readonly IScanTemplateRepository scanTemplateRepository;
		private readonly IScanSettingControlVM scanSettingControlVM;

		/// <summary>
		/// Each ButtonCommand pairs a Click event with a CanClick flag and exposes a ClickCommand
		/// for binding.
		/// </summary>
		readonly ButtonCommand saveSettingsCommand;
		readonly ButtonCommand saveAsSettingsCommand;
		readonly ButtonCommand deleteSettingsCommand;
		readonly ButtonCommand resetSettingsCommand;
		readonly ButtonCommand displaySettingsCommand;
		readonly ButtonCommand collapseSettingsCommand;
		#endregion

		#region Fields

		/// <summary>
		/// The template most recently displayed, retrieved or saved. It is null until something
		/// assigns it, and Display stores it even when Display returns early.
		/// </summary>
		private ScanTemplateM currentScanTemplateM;

		private bool areSettingsVisible = false;
		private ViewState currentViewState;
		#endregion

		#region Properties
		/// <summary>
		/// The scan setting control viewmodel.
		/// </summary>
		public IScanSettingControlVM ScanSettingControlVM
		{
			get { return scanSettingControlVM; }
		}

		public ScanTemplateM CurrentScanTemplate
		{
			get { return currentScanTemplateM; }
		}
		/// <summary>
		/// Empty is set at construction and after the last delete. View follows a display or save,
		/// Edit follows a settings change, and Error follows an invalid setting or a failed
		/// retrieval.
		/// </summary>
		public enum ViewState
		{
			Edit = 0,
			View = 1,
			Empty = 2,
			Error = 3,
		};

		public DelegateCommand<object> SaveSettingsCommand
		{
			get { return this.saveSettingsCommand.ClickCommand; }
		}

		public DelegateCommand<object> SaveAsSettingsCommand
		{
			get { return this.saveAsSettingsCommand.ClickCommand; }
		}

		public DelegateCommand<object> DeleteSettingsCommand
		{
			get { return this.deleteSettingsCommand.ClickCommand; }
		}

		public DelegateCommand<object> ResetSettingsCommand
		{
			get { return this.resetSettingsCommand.ClickCommand; }
		}

		public DelegateCommand<object> DisplaySettingsCommand
		{
			get { return this.displaySettingsCommand.ClickCommand; }
		}

		public DelegateCommand<object> CollapseSettingsCommand
		{
			get { return this.collapseSettingsCommand.ClickCommand; }
		}

		/// <summary>
		/// The setter writes CanClick and raises CanExecuteChanged so bound buttons query the
		/// command again.
		/// </summary>
		public bool IsSaveAsEnabled
		{
			get
			{
				return this.saveAsSettingsCommand.CanClick;
			}
			set
			{
				this.saveAsSettingsCommand.CanClick = value;
				this.SaveAsSettingsCommand.RaiseCanExecuteChanged();
			}
		}

		public bool IsSaveEnabled
		{
			get
			{
				return this.saveSettingsCommand.CanClick;
			}
			set
			{
				this.saveSettingsCommand.CanClick = value;
				this.SaveSettingsCommand.RaiseCanExecuteChanged();
			}
		}

		public bool IsDeleteEnabled
		{
			get
			{
				return this.deleteSettingsCommand.CanClick;
			}
			set
			{
				this.deleteSettingsCommand.CanClick = value;
				this.DeleteSettingsCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// The visibility of the delete button.
		/// </summary>
		public bool IsDeleteButtonVisible
		{
			get
			{
				// In Error, delete is shown only for a non-null template that is unchanged. For
				// example, a changed template in Error hides delete and shows reset.
				if (this.AreSettingsVisible && this.CurrentViewState == ViewState.Error)
				{
					// It is possible that the ScanTemplateM was changed, but the scan setting control could not display it.
					if (this.currentScanTemplateM == null || this.currentScanTemplateM.IsChanged)
						return false;

					return true;
				}

				if (this.AreSettingsVisible && this.CurrentViewState == ViewState.View)
					return true;

				return false;
			}
		}

		public bool IsResetEnabled
		{
			get
			{
				return this.resetSettingsCommand.CanClick;
			}
			set
			{
				this.resetSettingsCommand.CanClick = value;
				this.ResetSettingsCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// The visibility of the reset button.
		/// </summary>
		public bool IsResetButtonVisible
		{
			get
			{
				// This mirrors the delete rule: in Error, reset is shown exactly when delete is
				// hidden, except when the template is null, which hides both.
				if (this.AreSettingsVisible && this.CurrentViewState == ViewState.Error)
				{
					// It is possible that the ScanTemplateM was changed, but the scan setting control could not display it.
					if (this.currentScanTemplateM != null && this.currentScanTemplateM.IsChanged)
						return true;

					return false;
				}

				if (this.AreSettingsVisible && this.CurrentViewState == ViewState.Edit)
					return true;

				return false;
			}
		}

		/// <summary>
		/// Indicates settings visibility.
		/// </summary>
		public bool AreSettingsVisible
		{
			get { return this.areSettingsVisible; }
			set
			{
				this.areSettingsVisible = value;
				// An empty property name reports every property as changed, so the visibility
				// getters that read this flag refresh.
				OnPropertyChanged("");
			}
		}

		public bool IsDisplaySettingsButtonVisible
		{
			get
			{
				return !this.areSettingsVisible;
			}
		}

		public bool IsCollapseSettingsButtonVisible
		{
			get
			{
				return this.areSettingsVisible;
			}
		}

		public ViewState CurrentViewState
		{
			get { return this.currentViewState; }
			private set
			{
				this.currentViewState = value;
				// Delete needs more than one template in the repository, so with a single
				// template, View leaves delete disabled. Across the four lines: Edit enables
				// reset, save as and save; View enables delete and save as; Error enables delete
				// and reset; Empty enables none.
				this.IsDeleteEnabled = (value == ViewState.View || value == ViewState.Error) && this.scanTemplateRepository.ScanTemplates.Count() > 1;
				this.IsResetEnabled = value == ViewState.Edit || value == ViewState.Error;
				this.IsSaveAsEnabled = value == ViewState.View || value == ViewState.Edit;
				this.IsSaveEnabled = value == ViewState.Edit;
				OnPropertyChanged("");
			}
		}

		/// <summary>
		/// Event handler for a change in the device availability.
		/// </summary>
		public event EventHandler<DeviceAvailability> DeviceAvailabilityChanged = delegate { };

		/// <summary>
		/// Event handler for a change whether we are auto splitting.
		/// </summary>
		public event EventHandler<bool> AutoSplitChanged = delegate { };

		#endregion

		#region Constructors

		/// <summary>
		/// Uses the repository from the shared singleton and a new setting control view model.
		/// </summary>
		public ScanTemplateControlVM()
			: this(PersistableScanSettingsSingleton.Instance.ScanTemplateRepository, new ScanSettingControlVM())
		{
		}

		public ScanTemplateControlVM(IScanTemplateRepository scanTemplateRepository, IScanSettingControlVM scanSettingControlVM)
		{
			constructorThread = Thread.CurrentThread;

			// Only save as, display and collapse start clickable, but the Empty state set at the
			// end of the constructor disables save as again.
			saveSettingsCommand = new ButtonCommand(false);
			saveSettingsCommand.Click += saveSettingsCommand_Click;
			saveSettingsCommand.CanClick = false;
			saveAsSettingsCommand = new ButtonCommand(false);
			saveAsSettingsCommand.Click += saveAsSettingsCommand_Click;
			saveAsSettingsCommand.CanClick = true;
			deleteSettingsCommand = new ButtonCommand(false);
			deleteSettingsCommand.Click += deleteSettingsCommand_Click;
			deleteSettingsCommand.CanClick = false;
			resetSettingsCommand = new ButtonCommand(false);
			resetSettingsCommand.Click += resetSettingsCommand_Click;
			resetSettingsCommand.CanClick = false;
			displaySettingsCommand = new ButtonCommand(false);
			displaySettingsCommand.Click += displaySettingsCommand_Click;
			displaySettingsCommand.CanClick = true;
			collapseSettingsCommand = new ButtonCommand(false);
			collapseSettingsCommand.Click += collapseSettingsCommand_Click;
			collapseSettingsCommand.CanClick = true;

			this.scanTemplateRepository = scanTemplateRepository;
			this.scanSettingControlVM = scanSettingControlVM;
			// The handlers are attached only after both fields are assigned, because the handlers
			// read them.
			this.scanSettingControlVM.SettingChanged += scanSettingControlVM_SettingChanged;
			this.scanSettingControlVM.InvalidSetting += scanSettingControlVM_ErrorOccurred;

			// This must run after the repository is assigned, because the state setter counts its
			// templates.
			this.CurrentViewState = ViewState.Empty;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Displays the given setting
		/// </summary>
		public void Display(ScanTemplateM template)
		{
			// A null template throws on the next line. A changed template is stored but not shown,
			// and the state is left as it was.
			this.currentScanTemplateM = template;
			if (this.currentScanTemplateM.IsChanged)
			{
				// idp scanning will create a new changed ScanTemplateM.
				// We cannot therefore display it, as the scanSettingControlVM will not be able to display the 
				// ScanTemplateM even after it is changed.
				return;
			}
			// Committing makes the displayed version the baseline that RestoreToPreviousVersion
			// returns to on reset.
			this.currentScanTemplateM.CommitCurrentVersion();
			// The state becomes View only after the setting control has finished displaying.
			// ConfigureAwait(true) resumes on the captured context, so the setter runs there.
			InvokeFromCorrectThread(async () =>
			{
				await scanSettingControlVM.Display(this.currentScanTemplateM).ConfigureAwait(true);
				this.CurrentViewState = ViewState.View;
			});
		}

		void scanSettingControlVM_ErrorOccurred(object sender, EventArgs e)
		{
			// The device is reported unavailable because the settings cannot be used as they
			// stand.
			this.CurrentViewState = ViewState.Error;
			DeviceAvailabilityChanged(this, DeviceAvailability.NotAvailable);
		}

		void scanSettingControlVM_SettingChanged(object sender, SettingsChangedEventArgs e)
		{
			try
			{
				// Takes a fresh template from the setting control on every change. Any exception
				// from retrieval, or from the later steps, is logged at debug level and turns into
				// Error with the device reported as NotAvailable.
				this.currentScanTemplateM = this.ScanSettingControlVM.Retrieve();
				this.currentScanTemplateM.NotifyChanged();
				this.CurrentViewState = ViewState.Edit;
				this.DeviceAvailabilityChanged(this, DeviceAvailability.Available);
				// The auto-split event is raised only when the event arguments say that property
				// changed, and it carries the new value.
				if (e.AutoSplitPropertyChanged)
					this.AutoSplitChanged(this, this.currentScanTemplateM.IsAutoSplitEnabled);
			}
			catch (Exception ex)
			{
				logger.Debug("ScanTemplateM could not be retrieved", ex);
				this.CurrentViewState = ViewState.Error;
				this.DeviceAvailabilityChanged(this, DeviceAvailability.NotAvailable);
			}
		}

		void displaySettingsCommand_Click(object sender, EventArgs e)
		{
			AreSettingsVisible = true;
		}

		void collapseSettingsCommand_Click(object sender, EventArgs e)
		{
			AreSettingsVisible = false;
		}
		void saveSettingsCommand_Click(object sender, EventArgs e)
		{
			// The retrieved template is committed before it is saved, so a later reset returns to
			// the saved version. The state then drops back to View.
			this.currentScanTemplateM = this.ScanSettingControlVM.Retrieve();
			currentScanTemplateM.CommitCurrentVersion();
			this.scanTemplateRepository.Save(currentScanTemplateM);
			this.CurrentViewState = ViewState.View;
		}

		void saveAsSettingsCommand_Click(object sender, EventArgs e)
		{
			var tempScanTemplateM = this.ScanSettingControlVM.Retrieve();
			// The dialog receives the existing profile names, and the device display name seeds
			// its proposed name.
			var profileNames = scanTemplateRepository.ScanTemplates.Select(x => x.Name);
			NewScanProfileDialogVM newScanProfileDialogVM = new NewScanProfileDialogVM(profileNames, tempScanTemplateM.DeviceInformation.DisplayName);
			NewScanProfileDialogV newScanProfileDialogV = new NewScanProfileDialogV(newScanProfileDialogVM.ScanProfileName);
			newScanProfileDialogV.DataContext = newScanProfileDialogVM;
			DWWindow w = new DWWindow()
			{
				SizeToContent = SizeToContent.Height,
				ResizeMode = ResizeMode.NoResize,
				IsMovable = false,
				WindowStartupLocation = WindowStartupLocation.CenterOwner,
				Title = Resources.MessageBoxTitle.ToUpper(),
				Content = newScanProfileDialogV,
				ShowInTaskbar = false
			};
			if (FrameworkFacade.DesktopMainWindow != null)
				w.Owner = FrameworkFacade.DesktopMainWindow;
			w.DataContext = newScanProfileDialogVM;
			w.IsMinimizable = false;
			w.Width = 400;

			// Blocks until the dialog closes; its DialogResult is read afterwards.
			FrameworkFacade.ShowModalDialog(w);
			if (newScanProfileDialogVM.DialogResult)
			{
				// The copy with a new ID keeps the edits. The retrieved template is restored to
				// its previous version, so the profile it came from keeps its saved settings.
				this.currentScanTemplateM = tempScanTemplateM.CreateCopyWithNewId();
				tempScanTemplateM.RestoreToPreviousVersion();
				this.currentScanTemplateM.Name = newScanProfileDialogVM.ScanProfileName;
				this.currentScanTemplateM.CommitCurrentVersion();
				this.scanTemplateRepository.Add(currentScanTemplateM);
				// The copy has just been committed and is unchanged, so Display shows it. Display
				// sets View again once displaying finishes, while the next line sets it at once.
				this.Display(this.currentScanTemplateM);
				this.CurrentViewState = ViewState.View;
			}
		}

		void deleteSettingsCommand_Click(object sender, EventArgs e)
		{
			// Outside Error the template to delete is taken from the setting control, and removal
			// goes by its ID.
			if (this.CurrentViewState != ViewState.Error)
				this.currentScanTemplateM = this.ScanSettingControlVM.Retrieve();
			// Asks for Yes/No confirmation before removing anything.
			DWDialogVM dialogVm = new DWDialogVM()
			{
				TitleText = Resources.MessageBoxDelete_MessageText,
				NotificationType = DWNotificationType.Question,
				Buttons = DWDialogButtons.YesNo,
				YesButtonText = Resources.MessageBoxDelete_Yes,
				NoButtonText = Resources.MessageBoxDelete_No,
			};
			DWDialog dialog = new DWDialog(dialogVm);
			FrameworkFacade.ShowModalDialog(dialog);

			if (dialogVm.DialogResult == DWDialogResult.Yes)
			{
				// Removal goes by ID. Afterwards the state is View if any templates remain and
				// Empty otherwise.
				scanTemplateRepository.Remove(this.currentScanTemplateM.ID);
				if (this.scanTemplateRepository.ScanTemplates.Count() > 0)
				{
					this.CurrentViewState = ViewState.View;
				}
				else
				{
					this.CurrentViewState = ViewState.Empty;
				}
			}
		}

		void resetSettingsCommand_Click(object sender, EventArgs e)
		{
			// Goes back to the last committed version and shows it again. Display commits it once
			// more and returns to View when displaying finishes; if the template is still flagged
			// as changed, Display returns without doing either.
			this.currentScanTemplateM.RestoreToPreviousVersion();
			this.Display(this.currentScanTemplateM);
		}
		/// <summary>
		/// A single logger shared by all instances; it records failed retrievals at debug level.
		/// </summary>
		private static ILogger logger = Logger.GetLogger(typeof(ScanTemplateControlVM));

		#endregion
	}
}
