/*
 * Base view model shared by the format dialogs: it keeps its own copy of the culture list, the
 * selected culture index and three commands that close the dialog. Setting CurrentCultureIndex
 * notifies the view and calls OnCultureChanged, which subclasses override to refresh their
 * settings. On close it records the result and the subclass's parsed value on the event args and
 * source, asks the subclass for a format description only on Apply, then raises
 * FormatDialogClosed.
 */
#region Usings

using System;

using System.Collections.Generic;

using System.Windows.Markup;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.Common;

using Microsoft.Practices.Prism.Commands;

using RalviVik.Silverlight.Common;
using static RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects.PublicDelegates;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

#endregion

namespace RalviVik.Silverlight.SCConfigurator.Common.FormatDialogs
{
	#region FormatDialogVM

	public abstract class FormatDialogVM : NotifyPropertyChanged
	{
		#region Delegates And Events

		public event FormatDialogClosedDelegate FormatDialogClosed;

		#endregion

		#region Properties

		internal string SValue { get; set; }

		/// <summary>
		/// Shared with the dialog's caller; the result, parsed text and format description are
		/// written back into it on close.
		/// </summary>
		internal FormatDialogEventArgs eventArgs;

		private BulkObservableCollection<CultureWrapper> m_Cultures;
		/// <summary>
		/// Starts at 0 because the constructor never sets it.
		/// </summary>
		private int m_CurrentCultureIndex;
		
		public DelegateCommand<Object> ButtonApplyClick { get; set; }
		public DelegateCommand<Object> ButtonCancelClick { get; set; }
		public DelegateCommand<KeyEventArgs> KeyUp { get; set; }
		#endregion

		#region Constructors and Initialization

		public FormatDialogVM(FormatDialogEventArgs args, BulkObservableCollection<CultureWrapper> cultures)
		{
			eventArgs = args;
			// A fresh collection, so entries a subclass inserts do not change the caller's list.
			m_Cultures = new BulkObservableCollection<CultureWrapper>();
			m_Cultures.AddRange(cultures);
			InitializeCommands();
		}

		public virtual void TrySetSampleValue(string value)
		{
		}
		#endregion

		#region Private

		private void InitializeCommands()
		{
			ButtonApplyClick = new DelegateCommand<object>(o =>
			{
				// Apply gives Yes, the only result that builds a format description.
				RaiseCloseEvent(MessageBoxResult.Yes);
			});

			ButtonCancelClick = new DelegateCommand<object>(o =>
			{
				RaiseCloseEvent(MessageBoxResult.Cancel);
			});

			KeyUp = new DelegateCommand<KeyEventArgs>(o =>
			{
				if (o.Key == Key.Enter)
				{
					// Enter closes with OK, which records parsed text but, unlike Apply, stores no
					// format description.
					RaiseCloseEvent(MessageBoxResult.OK);
				}
			});
		}

		private void RaiseCloseEvent(MessageBoxResult result)
		{
			// Result and parsed text are set first, even on Cancel, so event handlers see complete
			// args.
			eventArgs.Result = result;
			((ZoneSource)eventArgs.ConnectionWrapper.Source).ParsedText = GetParsedValue();
			if (result == MessageBoxResult.Yes)
			{
				eventArgs.Value = CreateFormatDescription();
			}
			if (FormatDialogClosed != null)
				FormatDialogClosed(this, eventArgs);
		}

		/// <summary>
		/// Defaults for subclasses that parse nothing or define no format.
		/// </summary>
		internal virtual string GetParsedValue()
		{
			return string.Empty;
		}

		internal virtual object CreateFormatDescription()
		{
			return null;
		}
		///<summary>
		/// Seeks and sets culture if found in collection
		///</summary>
		internal void SetCurrentCulture(System.Globalization.CultureInfo cultureInfo)
		{
			// Matched by full name; no match leaves the selection unchanged and fires no culture
			// hook.
			for (int i = 0; i < Cultures.Count; i++)
				if (Cultures[i].Name.Equals(cultureInfo.Name))
				{
					CurrentCultureIndex = i;
					return;
				}
		}
		///<summary>
		/// Seeks and sets culture if found in collection
		///</summary>
		internal void SetCurrentCulture(string cultureInfo)
		{
			if (string.IsNullOrEmpty(cultureInfo))
				return;
			// "Custom" maps to an empty short name, which matches the nameless custom culture
			// entry.
			if (cultureInfo.Equals("Custom"))
				cultureInfo = string.Empty;
			for (int i = 0; i < Cultures.Count; i++)
				if (Cultures[i].ShortName.Equals(cultureInfo))
				{
					CurrentCultureIndex = i;
					return;
				}
		}
		#endregion

		#region Addins

		public BulkObservableCollection<CultureWrapper> Cultures
		{
			get { return m_Cultures; }
		}

		public System.Globalization.CultureInfo CurrentCulture
		{
			get
			{
				// An index of -1 or an empty list falls back to en-US.
				if (CurrentCultureIndex > -1
					&& Cultures != null
					&& Cultures.Count > 0)
					return Cultures[CurrentCultureIndex].Culture;
				else
					return new System.Globalization.CultureInfo("en-US");
			}
		}

		public CultureWrapper CurrentCultureWrapper
		{
			get
			{
				if (CurrentCultureIndex > -1
					&& Cultures != null
					&& Cultures.Count > 0)
					return Cultures[CurrentCultureIndex];
				else
					return new CultureWrapper("");
			}
		}

		public int CurrentCultureIndex
		{
			get { return m_CurrentCultureIndex; }
			set
			{
				// Always notifies and calls the hook, even when the index is unchanged.
				m_CurrentCultureIndex = value;
				OnPropertyChanged("CurrentCultureIndex");
				OnPropertyChanged("CurrentCulture");
				OnCultureChanged();
			}
		}

		protected virtual void OnCultureChanged() { }

		#endregion
	}

	#endregion
}
