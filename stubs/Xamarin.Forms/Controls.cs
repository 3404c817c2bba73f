// Stand-in for Xamarin.Forms' controls: the views, cells and templates this project shows, with their events.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Xamarin.Forms
{
    public class Label : View
    {
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public double FontSize { get; set; }
        public Font Font { get; set; }
        public TextAlignment VerticalTextAlignment { get; set; }
    }

    public class Editor : View
    {
        public string Text { get; set; }
        public bool IsReadOnly { get; set; }
    }

    public class Button : View
    {
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public double BorderWidth { get; set; }
        public ImageSource ImageSource { get; set; }
        public Font Font { get; set; }
        public Thickness Padding { get; set; }

        public event EventHandler Clicked;

        public void SendClicked()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Image : View
    {
        public ImageSource Source { get; set; }
    }

    public class BoxView : View
    {
        public Color Color { get; set; }
    }

    public class ActivityIndicator : View
    {
        public bool IsRunning { get; set; }
    }

    public class WebView : View
    {
        public WebViewSource Source { get; set; }

        public event EventHandler<WebNavigatingEventArgs> Navigating;
        public event EventHandler<WebNavigatedEventArgs> Navigated;

        public void SendNavigating(WebNavigatingEventArgs args)
        {
            Navigating?.Invoke(this, args);
        }

        public void SendNavigated(WebNavigatedEventArgs args)
        {
            Navigated?.Invoke(this, args);
        }
    }

    public class WebNavigatingEventArgs : EventArgs
    {
        public WebNavigatingEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; }
        public bool Cancel { get; set; }
    }

    public class WebNavigatedEventArgs : EventArgs
    {
        public WebNavigatedEventArgs(WebNavigationResult result)
        {
            Result = result;
        }

        public WebNavigationResult Result { get; }
    }

    public class Picker : View
    {
        int selectedIndex = -1;

        public IList<string> Items { get; } = new List<string>();
        public Color TitleColor { get; set; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex == value)
                    return;
                // Any value is stored as given; Xamarin.Forms coerces SelectedIndex to the range
                // from -1 to the last item's index.
                selectedIndex = value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedIndexChanged;
    }

    public class ListView : View
    {
        object selectedItem;

        public IEnumerable ItemsSource { get; set; }
        public DataTemplate ItemTemplate { get; set; }
        public object Header { get; set; }
        public int RowHeight { get; set; }
        public bool HasUnevenRows { get; set; }
        public SeparatorVisibility SeparatorVisibility { get; set; }
        public ListViewSelectionMode SelectionMode { get; set; } = ListViewSelectionMode.Single;
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }

        // Setting it raises ItemSelected, also when it is set back to null.
        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem == value)
                    return;
                selectedItem = value;
                ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(value));
            }
        }

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
        public event EventHandler<ItemTappedEventArgs> ItemTapped;

        // A tap on a row: selects its item (unless selection is off), then raises ItemTapped.
        public void NotifyRowTapped(object item)
        {
            if (SelectionMode != ListViewSelectionMode.None)
                SelectedItem = item;
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(item));
        }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem)
        {
            SelectedItem = selectedItem;
        }

        public object SelectedItem { get; }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }

    public class Cell : Element
    {
    }

    [ContentProperty("View")]
    public class ViewCell : Cell
    {
        public View View { get; set; }
        public override IEnumerable<Element> LogicalChildren => new[] { View };
    }

    public class DataTemplate
    {
        readonly Func<object> loadTemplate;

        public DataTemplate(Func<object> loadTemplate)
        {
            this.loadTemplate = loadTemplate;
        }

        public object CreateContent()
        {
            return loadTemplate();
        }
    }
}
