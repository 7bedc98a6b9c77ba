// Stand-in for Prism 4 Microsoft.Practices.Prism.Commands: DelegateCommand, DelegateCommand<T>, CommandBehaviorBase<T>.
using System;
using System.Windows;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands
{
    /// <summary>An ICommand whose Execute and CanExecute call the given delegates.</summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> executeMethod;
        private readonly Func<T, bool> canExecuteMethod;

        public DelegateCommand(Action<T> executeMethod) : this(executeMethod, null) { }

        /// <summary>
        /// Prism 4 throws ArgumentNullException here when canExecuteMethod is null. It also throws
        /// InvalidCastException when T is a value type that is not Nullable. This stub accepts both
        /// cases and treats a null canExecuteMethod as always executable.
        /// </summary>
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            if (executeMethod == null) throw new ArgumentNullException("executeMethod");
            this.executeMethod = executeMethod;
            this.canExecuteMethod = canExecuteMethod;
        }

        /// <summary>
        /// Prism 4 keeps CanExecuteChanged handlers through weak references and raises them on the
        /// UI dispatcher. This stub holds each handler strongly, so a subscriber stays alive while
        /// the command does. RaiseCanExecuteChanged also calls the handlers on the calling thread.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(T parameter) { return canExecuteMethod == null || canExecuteMethod(parameter); }

        public void Execute(T parameter) { executeMethod(parameter); }

        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        bool ICommand.CanExecute(object parameter) { return CanExecute(Cast(parameter)); }

        void ICommand.Execute(object parameter) { Execute(Cast(parameter)); }

        /// <summary>
        /// A null parameter becomes default(T), so a value-type T that Prism 4 would reject
        /// receives zero or false here instead of an exception.
        /// </summary>
        private static T Cast(object parameter) { return parameter == null ? default(T) : (T)parameter; }
    }

    /// <summary>A parameterless DelegateCommand.</summary>
    public class DelegateCommand : DelegateCommand<object>
    {
        public DelegateCommand(Action executeMethod) : this(executeMethod, null) { }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
            : base(o => executeMethod(), canExecuteMethod == null ? (Func<object, bool>)null : o => canExecuteMethod())
        {
        }

        public bool CanExecute() { return CanExecute(null); }

        public void Execute() { Execute(null); }
    }

    /// <summary>
    /// Links a control's event to a command: subclasses hook the event, set CommandParameter and call
    /// ExecuteCommand; the target is enabled while the command can execute.
    /// </summary>
    public class CommandBehaviorBase<T> where T : UIElement
    {
        private readonly WeakReference targetObject;
        private ICommand command;
        private object commandParameter;

        public CommandBehaviorBase(T targetObject)
        {
            this.targetObject = new WeakReference(targetObject);
        }

        public ICommand Command
        {
            get { return command; }
            set
            {
                if (command != null) command.CanExecuteChanged -= OnCommandCanExecuteChanged;
                command = value;
                if (command != null)
                {
                    command.CanExecuteChanged += OnCommandCanExecuteChanged;
                    UpdateEnabledState();
                }
            }
        }

        public object CommandParameter
        {
            get { return commandParameter; }
            set
            {
                if (commandParameter != value)
                {
                    commandParameter = value;
                    UpdateEnabledState();
                }
            }
        }

        protected T TargetObject { get { return targetObject.Target as T; } }

        protected virtual void UpdateEnabledState()
        {
            var target = TargetObject;
            if (target == null)
            {
                Command = null;
                CommandParameter = null;
            }
            else if (Command != null)
            {
                target.IsEnabled = Command.CanExecute(CommandParameter);
            }
        }

        protected virtual void ExecuteCommand()
        {
            if (Command != null) Command.Execute(CommandParameter);
        }

        private void OnCommandCanExecuteChanged(object sender, EventArgs e) { UpdateEnabledState(); }
    }
}

namespace Microsoft.Practices.Prism.Commands
{
    /// <summary>Attached Command and CommandParameter that run a command when a button is clicked.</summary>
    public static class Click
    {
        public static readonly System.Windows.DependencyProperty CommandProperty =
            System.Windows.DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(Click), new System.Windows.PropertyMetadata(OnSetCommandCallback));

        public static readonly System.Windows.DependencyProperty CommandParameterProperty =
            System.Windows.DependencyProperty.RegisterAttached("CommandParameter", typeof(object), typeof(Click), new System.Windows.PropertyMetadata(OnSetCommandParameterCallback));

        private static readonly System.Windows.DependencyProperty ClickCommandBehaviorProperty =
            System.Windows.DependencyProperty.RegisterAttached("ClickCommandBehavior", typeof(ButtonBaseClickCommandBehavior), typeof(Click), null);

        public static void SetCommand(System.Windows.Controls.Primitives.ButtonBase buttonBase, ICommand command) { buttonBase.SetValue(CommandProperty, command); }

        public static ICommand GetCommand(System.Windows.Controls.Primitives.ButtonBase buttonBase) { return buttonBase.GetValue(CommandProperty) as ICommand; }

        public static void SetCommandParameter(System.Windows.Controls.Primitives.ButtonBase buttonBase, object parameter) { buttonBase.SetValue(CommandParameterProperty, parameter); }

        public static object GetCommandParameter(System.Windows.Controls.Primitives.ButtonBase buttonBase) { return buttonBase.GetValue(CommandParameterProperty); }

        private static void OnSetCommandCallback(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            var button = d as System.Windows.Controls.Primitives.ButtonBase;
            if (button != null) GetOrCreateBehavior(button).Command = e.NewValue as ICommand;
        }

        private static void OnSetCommandParameterCallback(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            var button = d as System.Windows.Controls.Primitives.ButtonBase;
            if (button != null) GetOrCreateBehavior(button).CommandParameter = e.NewValue;
        }

        private static ButtonBaseClickCommandBehavior GetOrCreateBehavior(System.Windows.Controls.Primitives.ButtonBase button)
        {
            var behavior = button.GetValue(ClickCommandBehaviorProperty) as ButtonBaseClickCommandBehavior;
            if (behavior == null)
            {
                behavior = new ButtonBaseClickCommandBehavior(button);
                button.SetValue(ClickCommandBehaviorProperty, behavior);
            }
            return behavior;
        }
    }

    /// <summary>Runs its command when the button is clicked.</summary>
    public class ButtonBaseClickCommandBehavior : CommandBehaviorBase<System.Windows.Controls.Primitives.ButtonBase>
    {
        public ButtonBaseClickCommandBehavior(System.Windows.Controls.Primitives.ButtonBase clickableObject) : base(clickableObject)
        {
            clickableObject.Click += (s, e) => ExecuteCommand();
        }
    }
}
