// Stand-in for Xamarin.Forms' value types and enums. Nothing is drawn or laid out here, so styling values are
// only made from their XAML text, not kept.
namespace Xamarin.Forms
{
    public struct Color
    {
        /// <summary>
        /// Black, White, Transparent and every FromHex result are the same empty value here and
        /// compare equal; in Xamarin.Forms they are distinct colours.
        /// </summary>
        public static readonly Color Black = new Color();
        public static readonly Color White = new Color();
        public static readonly Color Transparent = new Color();

        public static Color FromHex(string hex)
        {
            return new Color();
        }
    }

    public struct Thickness
    {
        public Thickness(double uniform)
        {
        }

        public Thickness(double horizontal, double vertical)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
        }
    }

    public struct Rectangle
    {
        public Rectangle(double x, double y, double width, double height)
        {
        }
    }

    public struct GridLength
    {
        public GridLength(double value)
        {
        }

        public static readonly GridLength Auto = new GridLength();
        public static readonly GridLength Star = new GridLength();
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
            // Any string becomes a File here; Xamarin.Forms turns an absolute non-file URI into a
            // UriImageSource and only other strings into a FileImageSource.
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
