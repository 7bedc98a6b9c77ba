/*
 * Keeps an ordered, observable list of child view models for a node whose type declares a
 * composite kind. It answers questions about position in that list: first, last, neighbours and
 * total width. Adding or removing a child subscribes or unsubscribes its PropertyChanged and
 * re-queries whether the append command can run. It also makes every child still in the list
 * re-raise its resize handle visibilities, because first or last status decides which edges may be
 * dragged. Subclasses react to child property changes by overriding OnChildPropertyChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace RalviVik.Silverlight.GraphicalEditing4
{
	public class CompositeNodeVM : NodeVM
	{
		public CompositeNodeVM(Node node) : base(node)
		{
			CheckCompositeType();
			childs = new ObservableCollection<ChildNodeVM>();
		}
		
		public CompositeNodeVM(Node node, GraphVM graphVM) : base(node, graphVM)
		{
			CheckCompositeType();
			childs = new ObservableCollection<ChildNodeVM>();
		}
		
		private ObservableCollection<ChildNodeVM> childs;
		
		public ObservableCollection<ChildNodeVM> Childs
		{
			get
			{
				return childs;
			}
		}
		
		private void CheckCompositeType()
		{
			if(Node.Type.NodeTypeDefinition.CompositeType == CompositeNodeType.None)
			{
				throw new ArgumentException("Cannot create a CompositeNodeVM from a Node that has its CompositeType set to 'None'.");
			}
		}
		
		/// <summary>
		/// Duplicate adds are ignored, so a child is never subscribed twice.
		/// </summary>
		public void AddChild(ChildNodeVM childNodeVM)
		{
			if(!Childs.Contains(childNodeVM))
			{
				Childs.Add(childNodeVM);
				childNodeVM.PropertyChanged += childNodeVM_PropertyChanged;
				
				AppendChildCommand.RaiseCanExecuteChanged();	
				
				// Every child is refreshed, not just the new one, because the child that was last
				// before the add is no longer last.
				RaiseResizeHandlePartVisibilitiesChangedForAllChilds();
			}
		}
		
		public void RemoveChild(ChildNodeVM childNodeVM)
		{
			if(Childs.Contains(childNodeVM))
			{
				childNodeVM.PropertyChanged -= childNodeVM_PropertyChanged;
				Childs.Remove(childNodeVM);
				
				AppendChildCommand.RaiseCanExecuteChanged();
				
				// The removed child is no longer in Childs, so it is not refreshed; only the
				// remaining children are.
				RaiseResizeHandlePartVisibilitiesChangedForAllChilds();
			}
		}
		
		private void RaiseResizeHandlePartVisibilitiesChangedForAllChilds()
		{
			foreach(ChildNodeVM childNodeVM in Childs)
			{
				childNodeVM.RaiseResizeHandlePartVisibilitiesChanged();
			}
		}

		/// <summary>
		/// A child not in the list gives index -1, so this returns false.
		/// </summary>
		public bool IsFirstChild(ChildNodeVM childNodeVM)
		{
			int idx = Childs.IndexOf(childNodeVM);
			return (idx == 0);
		}
		
		/// <summary>
		/// A child not in the list gives -1, so this returns false, except on an empty list, where
		/// -1 equals Count - 1 and it returns true.
		/// </summary>
		public bool IsLastChild(ChildNodeVM childNodeVM)
		{
			int idx = Childs.IndexOf(childNodeVM);
			return (idx == Childs.Count - 1);
		}
		
		private void childNodeVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			ChildNodeVM childNodeVM = sender as ChildNodeVM;
			OnChildPropertyChanged(childNodeVM, e);
		}
		
		/// <summary>
		/// Empty hook; it receives the sending child, or null if the sender is not a ChildNodeVM.
		/// </summary>
		protected virtual void OnChildPropertyChanged(ChildNodeVM childNodeVM, PropertyChangedEventArgs e)
		{
		}
	
		/// <summary>
		/// Returns null for the last child or an unknown one. For example, with three children
		/// index 2 would need Count &gt; 3.
		/// </summary>
		public ChildNodeVM GetChildAfter(ChildNodeVM childNodeVM)
		{
			ChildNodeVM next = null;
			int idx = Childs.IndexOf(childNodeVM);
			if(idx > -1 && Childs.Count > idx + 1)
			{
				next = Childs[idx + 1];
			}
			return next;
		}
		
		public ChildNodeVM GetChildBefore(ChildNodeVM childNodeVM)
		{
			ChildNodeVM previous = null;
			int idx = Childs.IndexOf(childNodeVM);
			// idx > 0 excludes both the first child (0) and an unknown one (-1).
			if(idx > 0)
			{
				previous = Childs[idx - 1];
			}
			return previous;
		}
		
		/// <summary>
		/// Sums the children's Width values; an empty list gives 0.
		/// </summary>
		public double GetChildsTotalWidth()
		{
			double totalWidth = 0;
			
			foreach(ChildNodeVM child in Childs)
			{
				totalWidth += child.Width;
			}
			
			return totalWidth;
		}
	}
}
