/*
 * Attached-property behavior that runs an ICommand when the left mouse button goes down on a
 * Control. Setting the Command attached property calls OnCommandChanged, which finds or creates
 * one MouseLeftButtonDownBehavior per element and hands it the new command. That behavior is
 * cached in the MouseLeftButtonDownCommandBehavior attached property. The behavior subscribes to
 * the element's MouseLeftButtonDown event in its constructor, and on each press it executes the
 * command with the mouse event arguments as its parameter.
 */
using Microsoft.Practices.Prism.Commands;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class MouseLeftButtonDown
	{
		public static MouseLeftButtonDown GetMouseLeftButtonDownCommandBehavior(DependencyObject obj)
		{
			return obj.GetValue(MouseLeftButtonDownCommandBehaviorProperty) as MouseLeftButtonDown;
		}

		public static void SetMouseLeftButtonDownCommandBehavior(DependencyObject obj, MouseLeftButtonDown value)
		{
			obj.SetValue(MouseLeftButtonDownCommandBehaviorProperty, value);
		}

		public static readonly DependencyProperty MouseLeftButtonDownCommandBehaviorProperty =
			DependencyProperty.RegisterAttached("MouseLeftButtonDownCommandBehavior", typeof(object), typeof(MouseLeftButtonDown), null);

		public static readonly DependencyProperty CommandProperty =
			DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(MouseLeftButtonDown),
													new PropertyMetadata(OnCommandChanged));

		public static void SetCommand(DependencyObject obj, ICommand value)
		{
			obj.SetValue(CommandProperty, value);
		}

		public static ICommand GetCommand(DependencyObject obj)
		{
			return (ICommand)obj.GetValue(CommandProperty);
		}

		private static void OnCommandChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			// Only Control targets get a behavior; setting Command on any other DependencyObject
			// stores the value but wires nothing.
			Control element = obj as Control;
			if (element != null)
			{
				MouseLeftButtonDownBehavior behavior = GetOrCreateBehavior(element);
				behavior.Command = e.NewValue as ICommand;
			}
		}

		private static MouseLeftButtonDownBehavior GetOrCreateBehavior(Control element)
		{
			MouseLeftButtonDownBehavior behavior = element.GetValue(MouseLeftButtonDownCommandBehaviorProperty) as MouseLeftButtonDownBehavior;
			// Because the cached behavior is reused, changing Command, even to null, swaps the
			// command without adding a second mouse subscription.
			if (behavior == null)
			{
				behavior = new MouseLeftButtonDownBehavior(element);
				element.SetValue(MouseLeftButtonDownCommandBehaviorProperty, behavior);
			}
			return behavior;
		}

		public static readonly DependencyProperty CommandParameterProperty =
			DependencyProperty.RegisterAttached("CommandParameter", typeof(object), typeof(MouseLeftButtonDown), null);

		public static void SetCommandParameter(DependencyObject obj, object value)
		{
			obj.SetValue(CommandParameterProperty, value);
		}

		public static object GetCommandParameter(DependencyObject obj)
		{
			return obj.GetValue(CommandParameterProperty);
		}
	}

	public class MouseLeftButtonDownBehavior : CommandBehaviorBase<Control>
	{
		public MouseLeftButtonDownBehavior(Control element) : base(element)
		{
			element.MouseLeftButtonDown += new MouseButtonEventHandler(element_MouseLeftButtonDown);
		}

		void element_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// The behavior's parameter is overwritten on every press, so the command always
			// receives the current MouseButtonEventArgs.
			this.CommandParameter = e;
			this.ExecuteCommand();
		}
	}
}
