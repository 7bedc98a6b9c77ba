/*
 * Observable collection of link view models, notifying bindings on add or remove.
 */
using System.Collections.ObjectModel;

namespace RalviVik.Silverlight.GraphicalEditing4
{
	public class LinkVMList : ObservableCollection<LinkVM>
	{
	}
}
