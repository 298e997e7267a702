// Stand-in for Silverlight 2's element tree: visual parents and children, the members that
// TreeGridHybrid calls, and text drawing for the plug-in stand-in.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Line = (string Text, System.Windows.UIElement Element);

namespace System.Windows
{
    public class DependencyObject { }

    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public record struct Thickness(double Left, double Top, double Right, double Bottom);

    public class UIElement : DependencyObject
    {
        internal UIElement VisualParent;

        public event MouseButtonEventHandler MouseLeftButtonDown;

        internal void OnMouseLeftButtonDown(MouseButtonEventArgs e) => MouseLeftButtonDown?.Invoke(this, e);
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> names = [];

        public object DataContext { get; set; }

        public double Height { get; set; } = double.NaN;

        public double MinHeight { get; set; }

        public Thickness Margin { get; set; }

        /// <summary>
        /// Raised only where the grid stub calls OnLoaded on cell content, unlike Silverlight,
        /// which raises it for every element that joins the live tree.
        /// </summary>
        public event RoutedEventHandler Loaded;

        public object FindName(string name) => names.GetValueOrDefault(name);

        internal void OnLoaded() => Loaded?.Invoke(this, new RoutedEventArgs());

        // Height 0 draws nothing unless MinHeight, which wins in layout, keeps the element.
        internal IEnumerable<Line> Draw() => Height == 0 && MinHeight == 0 ? [] :
            Arrange().Select(line => (new string(' ', (int)Margin.Left / 5) + line.Text, line.Element));

        internal virtual IEnumerable<Line> Arrange() => [];
    }
}

namespace System.Windows.Controls
{
    public enum Orientation { Vertical, Horizontal }

    public class UIElementCollection(UIElement owner) : Collection<UIElement>
    {
        protected override void InsertItem(int index, UIElement item)
        {
            // Adding never checks for an existing parent and removing never clears it, unlike
            // Silverlight, which throws on a second parent and clears it on removal.
            item.VisualParent = owner;
            base.InsertItem(index, item);
        }
    }

    public abstract class Panel : FrameworkElement
    {
        protected Panel() => Children = new UIElementCollection(this);

        public UIElementCollection Children { get; }

        internal override IEnumerable<Line> Arrange() => Children.SelectMany(child => ((FrameworkElement)child).Draw());
    }

    public class Grid : Panel { }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }

        // A horizontal stack draws its children side by side on the line of its first child.
        internal override IEnumerable<Line> Arrange()
        {
            List<Line> lines = base.Arrange().ToList();
            return Orientation == Orientation.Vertical ? lines
                : [(string.Join(" ", lines.Select(line => line.Text)), lines[0].Element)];
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }

        internal override IEnumerable<Line> Arrange() => [(Text, this)];
    }

    // Its XAML content goes into Children.
    public class UserControl : Panel { }
}

namespace System.Windows.Input
{
    public class MouseButtonEventArgs : RoutedEventArgs { }

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}

namespace System.Windows.Media
{
    public static class VisualTreeHelper
    {
        public static DependencyObject GetParent(DependencyObject reference) => ((UIElement)reference).VisualParent;
    }
}

namespace System.Windows.Ink
{
    internal class Stroke { }
}

namespace System.Windows.Media.Animation
{
    internal class Storyboard { }
}
