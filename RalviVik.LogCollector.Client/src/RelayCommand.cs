/*
 * Adapts delegates to WPF's ICommand, so view models can bind actions to buttons. Enabled-state
 * changes are not raised by this class. They ride on CommandManager.RequerySuggested, which WPF
 * raises after input and focus changes.
 */
namespace RalviVik.LogCollector.Client
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Simple ViewModel-to-..-Command Link
    /// </summary>
    internal class RelayCommand : ICommand
    {
        private readonly Action<object> execute;

        private readonly Predicate<object> canExecute;

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null)
            {
                // A missing action is rejected at construction, so Execute never has to check for
                // null.
                throw new ArgumentNullException("Execute");
            }

            this.execute = execute;
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // With no predicate given, the command is always executable.
            return this.canExecute == null || this.canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            add 
            {
                // Handlers attach to the global requery event, so WPF itself decides when to
                // re-check CanExecute.
                CommandManager.RequerySuggested += value;
            }

            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        public void Execute(object parameter)
        {
            this.execute(parameter);
        }
    }
}
