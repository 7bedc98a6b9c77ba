/*
 * Base for commands whose subclasses supply only Execute; CanExecute always returns true and
 * CanExecuteChanged is never raised here.
 */
using System;
using System.Windows.Input;

namespace RalviVik.Desktop.Plugins.SmartConnect.Commands
{
	public abstract class SimpleCommandImpl : ICommand
	{
		protected SimpleCommandImpl()
		{
		}

		public abstract void Execute(object parameter);

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public event EventHandler CanExecuteChanged;
	}
}
