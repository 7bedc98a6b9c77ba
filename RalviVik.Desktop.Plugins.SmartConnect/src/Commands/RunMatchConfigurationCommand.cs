/*
 * Records the configuration-window match passed as the command parameter on the view model and
 * closes the dialog with a positive result.
 */
using RalviVik.Desktop.Plugins.SmartConnect.ViewModels;

namespace RalviVik.Desktop.Plugins.SmartConnect.Commands
{
	public class RunMatchConfigurationCommand : SimpleCommandImpl
	{
		private readonly MultipleMachingViewModel viewModel;

		public RunMatchConfigurationCommand(MultipleMachingViewModel viewModel) : base()
		{
			this.viewModel = viewModel;
		}

		/// <summary>
		/// A parameter of any other type gives a null SelectedMatch, yet the dialog still closes
		/// with DialogResult true.
		/// </summary>
		public override void Execute(object parameter)
		{
			var match = parameter as Configurations.ConfigurationWindowCombination;
			viewModel.Model.SelectedMatch = match;
			viewModel.View.DialogResult = true;
			viewModel.View.Close();
		}
	}
}
