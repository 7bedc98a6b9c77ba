/*
 * Code-behind for a WPF control that edits key/value string mappings in a DataGrid and hands each
 * change to the StringMappingEditorVM found in its DataContext. Every handler casts DataContext to
 * that type and does nothing when the cast fails. Adding, deleting, editing a row and typing in a
 * key box each call into the view model, and CSV import does too. For a delete, the clicked row is
 * selected in the grid before the view model's Delete runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Resources;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
	public partial class StringMappingEditor : UserControl
	{
		public StringMappingEditor()
		{
			InitializeComponent();
		}

		private void Grid_Loaded(object sender, RoutedEventArgs e)
		{
			// The headers come from localized resources at load time; the grid needs at least two
			// columns.
			mappingTable.Columns[0].Header = PrinterLanguages.DWPC_StringMapping_KeyHeader;
			mappingTable.Columns[1].Header = PrinterLanguages.DWPC_StringMapping_ValueHeader;
		}

		private void mappingTable_RowEditEnded(object sender, DataGridRowEditEndingEventArgs e)
		{
			var vm = this.DataContext as StringMappingEditorVM;
			if (vm != null)
				vm.Update();
		}

		private void Delete_Click(object sender, RoutedEventArgs e)
		{
			int rowindex = GetRowIndexOfSender(sender);
			// The button sits inside a row, so the row index is found from the visual tree and
			// selected before Delete is called.
			mappingTable.SelectedIndex = rowindex;
			var vm = this.DataContext as StringMappingEditorVM;
			if (vm != null)
				vm.Delete();
		}

		private void AddEntry_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Enter)
			{
				AddCurrentEntry();
			}
		}

		private void AddCurrentEntry()
		{
			var vm = this.DataContext as StringMappingEditorVM;
			if (vm != null)
			{
				// A null result leaves the selection unchanged; otherwise the new row is selected
				// and scrolled into view at its first column.
				var newMapping = vm.Add(newEntryTextBox.Text);
				if (newMapping != null)
				{
					mappingTable.SelectedItem = newMapping;
					mappingTable.ScrollIntoView(mappingTable.SelectedItem, mappingTable.Columns[0]);
				}
			}
		}

		private void AddEntry_Click(object sender, RoutedEventArgs e)
		{
			AddCurrentEntry();
		}

		private void UpdateView()
		{
			var vm = DataContext as StringMappingEditorVM;
			if (vm != null)
				vm.Update();
		}

		/// <summary>
		/// The grid's second child is shown on enter and collapsed on leave, so the grid must have
		/// at least two children.
		/// </summary>
		private void Grid_MouseEnter(object sender, MouseEventArgs e)
		{
			(((Grid)sender).Children[1]).Visibility = Visibility.Visible;
		}

		private void Grid_MouseLeave(object sender, MouseEventArgs e)
		{
			var img = (((Grid)sender).Children[1]);
			img.Visibility = Visibility.Collapsed;
		}

		private static int GetRowIndexOfSender(object sender)
		{
			DataGridRow row = FindAncestor(sender as UIElement, typeof(DataGridRow)) as DataGridRow;
			int index = row.GetIndex();
			return index;
		}

		/// <summary>
		/// Climbs parent by parent and stops at the first instance of the type, subclasses
		/// included; returns null if none is found.
		/// </summary>
		public static UIElement FindAncestor(UIElement child, Type typeAncestor)
		{
			var loop = VisualTreeHelper.GetParent(child);
			while (loop != null && !typeAncestor.IsInstanceOfType(loop))
			{
				loop = VisualTreeHelper.GetParent(loop);
			}
			return loop as UIElement;
		}

		private void keyTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			var textBox = (TextBox)sender;
			// Pushing the text to the source on every keystroke lets Update see the edited value.
			var bindingExpression = textBox.GetBindingExpression(TextBox.TextProperty);
			if (bindingExpression != null)
				bindingExpression.UpdateSource();
			UpdateView();
		}

		void AddImportButton_Click(object sender, RoutedEventArgs e)
		{
			// Errors from the dialog or the import appear in a message box instead of being thrown
			// on.
			try
			{
				string filter = string.Format(PrinterLanguages.DWPC_StringMapping_CsvImportFilter, " (*.csv)|*.csv|", " (*.*)|*.*");
				var ofd = new OpenFileDialog
				{
					Multiselect = false,
					Filter = filter
				};

				if (ofd.ShowDialog() == true)
				{
					var vm = DataContext as StringMappingEditorVM;
					if (vm != null)
					{
						vm.ImportCsv(ofd.File);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}

		}
	}
}
