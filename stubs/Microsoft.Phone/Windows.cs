// Stand-in for the phone's Silverlight runtime (System.Windows.*): only the members that the app, its XAML,
// the example and the tests use. Nothing is drawn; UIElement's Touch methods stand for the touch screen.
using System.Windows.Input;
using System.Windows.Interop;

namespace System.Windows
{
    public class Application
    {
        public Application() => Current = this;
        public static Application Current { get; private set; }
        public SilverlightHost Host { get; } = new SilverlightHost();
        public UIElement RootVisual { get; set; }
        public List<object> ApplicationLifetimeObjects { get; } = new List<object>();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator) =>
            XamlReader.Load(component, XamlReader.Read(component.GetType().Assembly, resourceLocator.OriginalString.Split(";component/")[1]));
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs { }
    public record struct Point(double X, double Y);
    public class RoutedEventArgs : EventArgs { }

    public class UIElement
    {
        public double Opacity { get; set; } = 1;
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonDown;
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonUp;
        public event EventHandler<MouseEventArgs> MouseMove;
        /// <summary>
        /// Each Touch method raises its event on this element alone, with no hit test of the point
        /// and no bubbling to parents, whereas Silverlight routes mouse events upward from the
        /// element under the finger.
        /// </summary>
        public void TouchDown(Point point) => MouseLeftButtonDown?.Invoke(this, new MouseButtonEventArgs(point));
        public void TouchMove(Point point) => MouseMove?.Invoke(this, new MouseEventArgs(point));
        public void TouchUp(Point point) => MouseLeftButtonUp?.Invoke(this, new MouseButtonEventArgs(point));
    }

    public class FrameworkElement : UIElement
    {
        public string Name { get; set; }
        public event EventHandler<RoutedEventArgs> Loaded;
        internal void RaiseLoaded() => Loaded?.Invoke(this, new RoutedEventArgs());
        internal virtual IEnumerable<UIElement> Items => [];

        public object FindName(string name) =>
            Name == name ? this : Items.OfType<FrameworkElement>().Select(item => item.FindName(name)).FirstOrDefault(found => found != null);
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost { public Settings Settings { get; } = new Settings(); }
    public class Settings { public bool EnableFrameRateCounter { get; set; } }
}

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public UIElement Content { get; set; }
        internal override IEnumerable<UIElement> Items => [Content];
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
        internal override IEnumerable<UIElement> Items => Children;
    }

    public class Canvas : Panel { }
    public class Grid : Panel { }
    public class StackPanel : Panel { }
    public class TextBlock : FrameworkElement { }
    public class Image : FrameworkElement { }
}

namespace System.Windows.Shapes
{
    using System.Windows.Media;

    public class Shape : FrameworkElement
    {
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
        public PenLineCap StrokeStartLineCap { get; set; }
        public PenLineCap StrokeEndLineCap { get; set; }
    }

    public class Ellipse : Shape { }

    public class Line : Shape
    {
        public double X1 { get; set; }
        public double Y1 { get; set; }
        public double X2 { get; set; }
        public double Y2 { get; set; }
    }
}

namespace System.Windows.Media
{
    public record struct Color(byte A, byte R, byte G, byte B)
    {
        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color(a, r, g, b);
    }

    public class Brush { }
    public class SolidColorBrush(Color color) : Brush { public Color Color { get; } = color; }
    public enum PenLineCap { Flat, Round }
}

namespace System.Windows.Input
{
    /// <summary>
    /// GetPosition returns the touched point whatever element is passed, unlike Silverlight, which
    /// gives the position relative to that element.
    /// </summary>
    public class MouseEventArgs(Point point) : RoutedEventArgs { public Point GetPosition(UIElement relativeTo) => point; }
    public class MouseButtonEventArgs(Point point) : MouseEventArgs(point) { }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs { }
    public class NavigationFailedEventArgs : EventArgs { }
}
