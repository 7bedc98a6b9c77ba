/*
 * Holds the shared state of graph elements: an owning Graph, a per-instance Guid key and an
 * enabled flag, plus property-change notification. Subscribers attach through a lock-free event
 * accessor, and subclasses report changes through OnPropertyChanged and RaiseIsEnabledChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
namespace RalviVik.Silverlight.GraphicalEditing4 {
	/// <summary>
	/// This is the base class for all graph elements derived from node
	/// an edge
	/// </summary>
	public abstract class GraphElement : INotifyPropertyChanged {
    #region fields

  event PropertyChangedEventHandler propertyChanged;
    Graph graph;
    /// <summary>
    /// Each instance gets a fresh Guid at construction, exposed boxed through Key.
    /// </summary>
    Guid key = Guid.NewGuid();
    bool isEnabled = true;

		#endregion fields

		#region Init

		public GraphElement() { }

    ///<param name="container">Graph</param>
    public GraphElement(Graph container) {
      this.graph = container;
    }

    #endregion


    public event PropertyChangedEventHandler PropertyChanged {
      add {
        PropertyChangedEventHandler current;
        PropertyChangedEventHandler updated;
        // Retries until no other thread replaced the delegate between the read and
        // CompareExchange, so concurrent subscriptions are not lost.
        do {
          current = propertyChanged;
          updated = (PropertyChangedEventHandler)Delegate.Combine(current, value);
        }
        while (System.Threading.Interlocked.CompareExchange(ref propertyChanged, updated, current) != current);
      }
      remove {
        PropertyChangedEventHandler current;
        PropertyChangedEventHandler updated;
        // Same retry loop as add; removing an absent handler leaves the list unchanged.
        do {
          current = propertyChanged;
          updated = (PropertyChangedEventHandler)Delegate.Remove(current, value);
        }
        while (System.Threading.Interlocked.CompareExchange(ref propertyChanged, updated, current) != current);
      }
    }
    protected void OnPropertyChanged(string name) {
      // Copied to a local so a handler removed after the null check cannot cause a null call.
      var handler = propertyChanged;
      if (handler != null) {
        handler(this, new PropertyChangedEventArgs(name));
      }
    }

    public virtual void RaiseAllPropertiesChanged() {

    }

		#region Node properties

    public virtual bool IsEnabled {
      get { return isEnabled; }
      // Assignment alone raises no notification; RaiseIsEnabledChanged must be called to report
      // it.
      set { this.isEnabled = value; }
    }

    protected void RaiseIsEnabledChanged() {
      OnPropertyChanged("IsEnabled");
    }

    public virtual object Key {
      get { return this.key; }
    }

		/// <summary>
		/// The diagram that contains the present element
		/// </summary>
    public Graph Graph {
      get { return this.graph; }
      // Reassigning the owner raises no notification.
      set { this.graph = value; }
    }

		#endregion Node properties

	}
}
