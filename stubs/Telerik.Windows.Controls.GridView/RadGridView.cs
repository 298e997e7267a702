// Stand-in for the grid library: setting ItemsSource makes a row per item and, in it, a cell per
// column holding the content of the column's CellTemplate, whose Loaded is then raised.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class RadGridView : Panel
    {
        public RadGridView() => Children.Add(ItemsControl);

        public Collection<GridViewColumn> Columns { get; } = new Collection<GridViewColumn>();

        public GridViewItemsControl ItemsControl { get; } = new GridViewItemsControl();

        public IEnumerable ItemsSource
        {
            // Each set appends rows for all items without clearing earlier ones or virtualizing,
            // unlike the real grid, which replaces rows and creates them for visible items.
            set
            {
                foreach (object item in value)
                {
                    GridViewRow row = new GridViewRow { DataContext = item, ParentGrid = this };
                    ItemsControl.VirtualizingPanel.Children.Add(row);
                    foreach (GridViewColumn column in Columns)
                    {
                        FrameworkElement content = (FrameworkElement)column.CellTemplate.LoadContent();
                        row.Children.Add(new GridViewCell { DataContext = item, ParentRow = row, Children = { content } });
                        content.OnLoaded();
                    }
                }
            }
        }
    }

    public class GridViewColumn
    {
        public DataTemplate CellTemplate { get; set; }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewItemsControl : Panel
    {
        public GridViewItemsControl() => Children.Add(VirtualizingPanel);

        public Panel VirtualizingPanel { get; } = new StackPanel();
    }

    public class GridViewRow : Panel
    {
        public RadGridView ParentGrid { get; internal set; }
    }

    public class GridViewCell : Panel
    {
        public GridViewRow ParentRow { get; internal set; }
    }
}
