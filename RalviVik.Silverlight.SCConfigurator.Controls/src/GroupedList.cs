/*
 * Shows grouped data as a vertical stack of rounded, colored borders, each holding a category
 * header beside a list box of that group's items. OnApplyTemplate finds the "MainGrid" part and
 * raises TemplateLoaded, and SetSource does nothing before then, so callers fill the control after
 * that event. SetSource appends one row per group, and ClearSource removes the rows and unhooks
 * the list handlers. Picking in any inner list sets SelectedItem and raises SelectionChanged,
 * while setting SelectedItem from code walks every inner list and uses AreValuesEqual to select
 * the match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RalviVik.Silverlight.SCConfigurator.Controls
{
    /// <summary>
    /// OnApplyTemplate throws if the template has no Grid named "MainGrid", since every section is
    /// added to it.
    /// </summary>
    [TemplatePart(Name = "MainGrid", Type = typeof(Grid))]
    public class GroupedList : Control
    {
        public delegate void SelectionChangedDelegate(object sender, SelectionChangedArgs args);
        public delegate void TemplateLoadedDelegate(object sender);

        private Grid mainGrid;
        /// <summary>
        /// Copies of CategoryTemplate and ListBoxTemplate kept by their change callbacks; SetSource
        /// reads them only while building a section, so later changes leave existing sections
        /// alone.
        /// </summary>
        internal ControlTemplate listBoxTemplate;
        internal ControlTemplate categoryTemplate;

        /// <summary>
        /// Inner list boxes, each keyed by the Guid stored in its own Tag, kept so ClearSource can
        /// unhook their SelectionChanged handlers.
        /// </summary>
        private readonly Dictionary<Guid, ListBox> lists;

        private TemplateLoadedDelegate templateLoaded;
        public event TemplateLoadedDelegate TemplateLoaded
        {
            add { templateLoaded += value; }
            remove { templateLoaded -= value; }
        }

        private SelectionChangedDelegate selectionChanged;

        /// <summary>
        /// Compares a list item (first argument) with a new SelectedItem value (second argument);
        /// while it is null, setting SelectedItem from code changes no inner list.
        /// </summary>
        public Func<object, object, bool> AreValuesEqual;

        /// <summary>
        /// Styling
        /// </summary>

        public static readonly DependencyProperty CategoryTemplateProperty = DependencyProperty.Register("CategoryTemplate", typeof(ControlTemplate), typeof(GroupedList),
            new PropertyMetadata(OnCategoryTemplateChanged));

        public static readonly DependencyProperty ItemsTemplateProperty = DependencyProperty.Register("ItemsTemplate", typeof(DataTemplate), typeof(GroupedList), null);

        /// <summary>
        /// Colors the bottom line under each inner list; when unset, SetSource uses black.
        /// </summary>
        public static readonly DependencyProperty SeparatorBrushProperty = DependencyProperty.Register("SeparatorBrush", typeof(Brush), typeof(GroupedList), null);

        public static readonly DependencyProperty ListBoxTemplateProperty = DependencyProperty.Register("ListBoxTemplate", typeof(ControlTemplate), typeof(GroupedList),
            new PropertyMetadata(OnListBoxTemplateChanged));
        
        /// <summary>
        /// Selection
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(GroupedList), new PropertyMetadata(OnSelectedItemChanged));

        public event SelectionChangedDelegate SelectionChanged
        {
            add { selectionChanged += value; }
            remove { selectionChanged -= value; }
        }

        public GroupedList()
        {
            this.lists = new Dictionary<Guid, ListBox>();
            this.DefaultStyleKey = typeof(GroupedList);
        }

        public override void OnApplyTemplate()
        {
            this.mainGrid = GetTemplateChild("MainGrid") as Grid;
            if (this.mainGrid == null)
            {
                throw new Exception("MainGrid element must be present in the control's template");
            }

            // Emptying the row definitions makes SetSource number its rows from zero.
            mainGrid.RowDefinitions.Clear();

            // Raised once the template part is ready, the earliest point at which SetSource has an
            // effect.
            if (templateLoaded != null)
            {
                templateLoaded(this);
            }
        }

        /// <summary>
        /// Each tuple pairs a group with its border color; three groups on an empty control land in
        /// rows 0, 1 and 2, and a second call continues at row 3.
        /// </summary>
        public void SetSource<TKey, TValue>(IEnumerable<Tuple<IGrouping<TKey, TValue>, Color>> items)
        {
            // Before OnApplyTemplate has run there is no grid to fill, so the items are dropped
            // silently.
            if (mainGrid == null)
            {
                return;
            }

            foreach (Tuple<IGrouping<TKey, TValue>, Color> item in items)
            {
                int gridRowIndex = this.mainGrid.RowDefinitions.Count;

                this.mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var innerGrid = new Grid();
                innerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // Two columns: the category header, bound to the group key, goes in the first and
                // the item list in the second.
                innerGrid.ColumnDefinitions.Add(new ColumnDefinition());
                innerGrid.ColumnDefinitions.Add(new ColumnDefinition());

                var category = new GroupedListCategory();
                category.SetValue(Grid.RowProperty, gridRowIndex);
                category.SetValue(Grid.ColumnProperty, 0);
                category.DataContext = item.Item1.Key;

                if (this.categoryTemplate != null)
                {
                    category.Template = this.categoryTemplate;
                }

                innerGrid.Children.Add(category);

                var children = new GroupedListBox();
                // A fresh Guid gives each list a unique dictionary key, so adding it never
                // collides with an earlier list.
                children.Tag = Guid.NewGuid();
                this.lists.Add((Guid)children.Tag, children);
                children.SelectionChanged += children_SelectionChanged;

                if (this.listBoxTemplate != null)
                {
                    children.Template = this.listBoxTemplate;
                }

                // Only the bottom edge is drawn, acting as a separator below the items.
                children.BorderThickness = new Thickness(0, 0, 0, 1);

                if (this.SeparatorBrush != null)
                {
                    children.BorderBrush = this.SeparatorBrush;
                }
                else
                {
                    children.BorderBrush = new SolidColorBrush(Colors.Black);
                }

                children.ItemTemplate = ItemsTemplate;

                children.SetValue(Grid.RowProperty, gridRowIndex);
                children.SetValue(Grid.ColumnProperty, 1);
                // The grouping itself enumerates the group's values, so it serves as the items
                // source directly.
                children.ItemsSource = item.Item1;
                innerGrid.Children.Add(children);

                var outerBorder = new Border();
                outerBorder.SetValue(Grid.RowProperty, gridRowIndex);
                outerBorder.SetValue(Grid.ColumnProperty, 0);
                outerBorder.CornerRadius = new CornerRadius(3);
                outerBorder.Child = innerGrid;
                outerBorder.BorderThickness = new Thickness(1);
                outerBorder.BorderBrush = new SolidColorBrush(item.Item2);

                mainGrid.Children.Add(outerBorder);
            }
        }

        /// <summary>
        /// Detaching the handlers before dropping the lists stops removed lists from calling back
        /// into this control.
        /// </summary>
        public void ClearSource()
        {
            // when clearing the list, remove events handlers
            foreach (ListBox listBox in this.lists.Values)
            {
                if (listBox != null)
                {
                    listBox.SelectionChanged -= children_SelectionChanged;
                }
            }

            this.lists.Clear();

            if (mainGrid != null)
            {
                mainGrid.Children.Clear();
                // Emptying the rows too lets the next SetSource start again at row 0.
                mainGrid.RowDefinitions.Clear();
            }
        }

        void children_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only additions count: when a list merely loses its selection, as when
            // OnSelectedItemChanged clears lists with no match, SelectedItem keeps its value; of
            // several added items only the first is used.
            if (e.AddedItems.Count > 0)
            {
                var listBox = (ListBox)sender;
                this.SetSelection(listBox, e.AddedItems[0]);
            }
        }

        private void SetSelection(ListBox sender, object item)
        {
            // When the value changes, this runs OnSelectedItemChanged, which syncs the inner lists
            // before the event is raised.
            this.SelectedItem = item;

            if (this.selectionChanged != null)
            {
                this.selectionChanged(this, new SelectionChangedArgs { SelectedItem = item });
            }
        }

        #region Selection property
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// Each Border in the main grid that wraps a Grid is searched, and every ListBox inside is
        /// scanned in order for the first item AreValuesEqual accepts.
        /// </summary>
        private static void OnSelectedItemChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var groupedList = obj as GroupedList;
            if (groupedList != null && groupedList.mainGrid != null && groupedList.AreValuesEqual != null)
            {
                foreach (UIElement child in groupedList.mainGrid.Children)
                {
                    if (child is Border && (child as Border).Child != null && (child as Border).Child is Grid)
                    {
                        Grid childGrid = (child as Border).Child as Grid;
                        foreach (UIElement child2 in childGrid.Children)
                        {
                            if (child2 is ListBox)
                            {
                                // Selecting an item here raises that list's SelectionChanged,
                                // which runs SetSelection and raises this control's
                                // SelectionChanged too.
                                foreach (object item in ((ListBox) child2).ItemsSource)
                                {
                                    if (groupedList.AreValuesEqual(item, args.NewValue))
                                    {
                                        ((ListBox) child2).SelectedItem = item;
                                        // Each non-matching item resets the list's selection to
                                        // null, so a list with no match ends with nothing
                                        // selected.
                                        break;
                                    }

                                    ((ListBox) child2).SelectedItem = null;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Styling

        public ControlTemplate CategoryTemplate
        {
            get { return (ControlTemplate)GetValue(CategoryTemplateProperty); }
            set { SetValue(CategoryTemplateProperty, value); }
        }

        /// <summary>
        /// Cached for SetSource; clearing the property stores null, so new headers keep their
        /// default style template.
        /// </summary>
        private static void OnCategoryTemplateChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var groupedList = obj as GroupedList;
            if (groupedList != null)
            {
                groupedList.categoryTemplate = args.NewValue as ControlTemplate;
            }
        }

        public DataTemplate ItemsTemplate
        {
            get { return (DataTemplate)GetValue(ItemsTemplateProperty); }
            set { SetValue(ItemsTemplateProperty, value); }
        }

        public Brush SeparatorBrush
        {
            get { return (Brush)GetValue(SeparatorBrushProperty); }
            set { SetValue(SeparatorBrushProperty, value); }
        }

        public ControlTemplate ListBoxTemplate
        {
            get { return (ControlTemplate)GetValue(ListBoxTemplateProperty); }
            set { SetValue(ListBoxTemplateProperty, value); }
        }

        /// <summary>
        /// Same caching, for the inner list boxes.
        /// </summary>
        private static void OnListBoxTemplateChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var groupedList = obj as GroupedList;
            if (groupedList != null)
            {
                groupedList.listBoxTemplate = args.NewValue as ControlTemplate;
            }
        }

        #endregion

    }

    public class GroupedListBoxItem : ListBoxItem
    {
        public GroupedListBoxItem()
        {
            this.DefaultStyleKey = typeof(GroupedListBoxItem);
        }
    }

    public class GroupedListCategory : Control
    {
        public GroupedListCategory()
        {
            this.DefaultStyleKey = typeof(GroupedListCategory);
        }
    }

    public class GroupedListBox : ListBox
    {
        public GroupedListBox()
        {
            this.DefaultStyleKey = typeof(GroupedListBox);
        }

        /// <summary>
        /// Wraps each item in a GroupedListBoxItem, so items pick up that type's default style
        /// rather than the plain ListBoxItem one.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new GroupedListBoxItem();
        }
    }

    #region Additional classes

    public class SelectionChangedArgs
    {
        public object SelectedItem { get; set; }
    }

    #endregion
}
