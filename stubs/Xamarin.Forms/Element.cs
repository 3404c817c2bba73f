// Stand-in for Xamarin.Forms' element tree: binding context and bindings, names, the view base classes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class BindableObject
    {
        readonly Dictionary<string, string> bindings = new Dictionary<string, string>();
        object bindingContext;

        // Set on an element, it applies the element's bindings and is inherited by its children.
        public object BindingContext
        {
            get { return bindingContext; }
            set
            {
                bindingContext = value;
                foreach (var binding in bindings)
                {
                    var property = GetType().GetProperty(binding.Key);
                    var source = binding.Value == "." || value == null ? value : value.GetType().GetProperty(binding.Value).GetValue(value);
                    property.SetValue(this, Xaml.Extensions.ConvertTo(source, property.PropertyType));
                }
                foreach (var child in (this as Element)?.LogicalChildren ?? Enumerable.Empty<Element>())
                    child.BindingContext = value;
            }
        }

        public void SetBinding(string property, string path)
        {
            // Only remembers the path; the property changes when BindingContext is next assigned,
            // and later changes on the source object are not carried over, whereas Xamarin.Forms
            // applies a binding at once when a context is already set and follows the source's
            // change notifications.
            bindings[property] = path;
        }
    }

    public class Element : BindableObject
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public virtual IEnumerable<Element> LogicalChildren => Enumerable.Empty<Element>();

        public object FindByName(string name)
        {
            object value;
            return Names.TryGetValue(name, out value) ? value : null;
        }
    }

    public class VisualElement : Element
    {
        public bool IsVisible { get; set; } = true;
        public double WidthRequest { get; set; } = -1;
        public double HeightRequest { get; set; } = -1;
        public Color BackgroundColor { get; set; }
    }

    public class View : VisualElement
    {
        public LayoutOptions HorizontalOptions { get; set; }
        public LayoutOptions VerticalOptions { get; set; }
        public Thickness Margin { get; set; }
        public IList<TapGestureRecognizer> GestureRecognizers { get; } = new List<TapGestureRecognizer>();
    }

    [ContentProperty("Children")]
    public class Layout : View
    {
        public Thickness Padding { get; set; }
        public IList<View> Children { get; } = new List<View>();
        public override IEnumerable<Element> LogicalChildren => Children;
    }

    public class StackLayout : Layout
    {
        public StackOrientation Orientation { get; set; }
        public double Spacing { get; set; }
    }

    public class Grid : Layout
    {
        public IList<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
        public IList<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public double ColumnSpacing { get; set; }

        /// <summary>
        /// These setters, like the AbsoluteLayout ones, drop their values; Xamarin.Forms stores
        /// them as attached properties on the view.
        /// </summary>
        public static void SetColumn(BindableObject view, int value)
        {
        }

        public static void SetRow(BindableObject view, int value)
        {
        }
    }

    public class ColumnDefinition
    {
        public GridLength Width { get; set; }
    }

    public class RowDefinition
    {
        public GridLength Height { get; set; }
    }

    public static class AbsoluteLayout
    {
        public static void SetLayoutFlags(BindableObject view, AbsoluteLayoutFlags flags)
        {
        }

        public static void SetLayoutBounds(BindableObject view, Rectangle bounds)
        {
        }
    }

    [ContentProperty("Content")]
    public class ContentView : View
    {
        public View Content { get; set; }
        public override IEnumerable<Element> LogicalChildren => Content == null ? base.LogicalChildren : new[] { Content };
    }

    public class ScrollView : ContentView
    {
        public ScrollOrientation Orientation { get; set; }
        public Thickness Padding { get; set; }
    }

    public class Frame : ContentView
    {
        public Thickness Padding { get; set; }
        public float CornerRadius { get; set; }
        public bool HasShadow { get; set; }
        public Color OutlineColor { get; set; }
    }

    public class TapGestureRecognizer : Element
    {
        public event EventHandler Tapped;

        public void SendTapped(View sender)
        {
            Tapped?.Invoke(sender, EventArgs.Empty);
        }
    }
}
