// Stands in for the TreeViewExtensions of the Silverlight Toolkit (System.Windows.Controls):
// ExpandAll, as the Printer Configurator's XML target tree (004) calls it.
namespace System.Windows.Controls
{
    public static class TreeViewExtensions
    {
        /// <summary>
        /// Expands every item of the tree, generating the containers level by level.
        /// </summary>
        public static void ExpandAll(this TreeView view)
        {
            ExpandAll(view, view.ItemContainerGenerator);
        }

        private static void ExpandAll(ItemsControl parent, ItemContainerGenerator generator)
        {
            foreach (object item in parent.Items)
            {
                TreeViewItem container = generator.ContainerFromItem(item) as TreeViewItem;
                if (container == null)
                {
                    continue;
                }

                container.IsExpanded = true;
                container.UpdateLayout();
                ExpandAll(container, container.ItemContainerGenerator);
            }
        }
    }
}
