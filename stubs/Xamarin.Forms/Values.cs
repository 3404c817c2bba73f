// Stand-in for Xamarin.Forms' value types and enums. Styling values are only kept, never drawn.
namespace Xamarin.Forms
{
    public struct Color
    {
        readonly string value;

        Color(string value)
        {
            this.value = value;
        }

        public static readonly Color Black = new Color("Black");
        public static readonly Color White = new Color("White");
        public static readonly Color Transparent = new Color("Transparent");

        public static Color FromHex(string hex)
        {
            return new Color(hex);
        }

        public override string ToString()
        {
            return value;
        }
    }

    public struct Thickness
    {
        public Thickness(double uniform) : this(uniform, uniform, uniform, uniform)
        {
        }

        public Thickness(double horizontal, double vertical) : this(horizontal, vertical, horizontal, vertical)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }
    }

    public struct Rectangle
    {
        public Rectangle(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; }
        public double Y { get; }
        public double Width { get; }
        public double Height { get; }
    }

    public struct GridLength
    {
        public GridLength(double value)
        {
            Value = value;
        }

        public double Value { get; }

        public static readonly GridLength Auto = new GridLength(-1);
        public static readonly GridLength Star = new GridLength(-2);
    }

    public struct LayoutOptions
    {
        public static readonly LayoutOptions Start = new LayoutOptions();
        public static readonly LayoutOptions Center = new LayoutOptions();
        public static readonly LayoutOptions End = new LayoutOptions();
        public static readonly LayoutOptions Fill = new LayoutOptions();
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions();
        public static readonly LayoutOptions EndAndExpand = new LayoutOptions();
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions();
    }

    public struct Font
    {
        public static readonly Font Bold = new Font();
    }

    public class ImageSource
    {
        public string File { get; set; }

        public static implicit operator ImageSource(string file)
        {
            return new ImageSource { File = file };
        }
    }

    public class WebViewSource
    {
        public string Url { get; set; }

        public static implicit operator WebViewSource(string url)
        {
            return new WebViewSource { Url = url };
        }
    }

    public enum StackOrientation { Vertical, Horizontal }

    public enum ScrollOrientation { Vertical }

    public enum TextAlignment { Start, Center }

    public enum SeparatorVisibility { Default, None }

    public enum ListViewSelectionMode { None, Single }

    public enum ScrollBarVisibility { Default, Never }

    public enum AbsoluteLayoutFlags { None, All }

    public enum ToolbarItemOrder { Primary }

    public enum WebNavigationResult { Success, Failure }
}
