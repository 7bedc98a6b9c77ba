/*
 * Generic view model holding a document collection and one selected document, raising
 * PropertyChanged with the property's name whenever either is set, even to an unchanged value.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace RalviVik.TrackingUI
{
	public class TrackingViewModel<T> : INotifyPropertyChanged
	{
		ObservableCollection<T> items;

		public event PropertyChangedEventHandler PropertyChanged;

		public ObservableCollection<T> Docs
		{
			get { return items; }
			set
			{
				// Only replacing the whole collection raises Docs; adding or removing items is
				// reported by the collection's own events.
				items = value;
				OnPropertyChanged("Docs");
			}
		}

		T selected;

		public T SelectedDoc
		{
			get { return selected; }
			set
			{
				selected = value;
				OnPropertyChanged("SelectedDoc");
			}
		}

		/// <summary>
		/// Virtual, so a subclass can override how notifications are raised.
		/// </summary>
		public virtual void OnPropertyChanged(string propName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propName));
		}
	}

}
