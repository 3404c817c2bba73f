// Stand-in for Xamarin.Forms' pages: content, master-detail and navigation pages, toolbar items.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms
{
    public interface INavigation
    {
    }

    public class Page : VisualElement
    {
        class NavigationProxy : INavigation
        {
        }

        public string Title { get; set; }
        public IList<ToolbarItem> ToolbarItems { get; } = new List<ToolbarItem>();
        /// <summary>
        /// The proxy has no members, so nothing can be pushed or popped through it, unlike the
        /// navigation object of a Xamarin.Forms page.
        /// </summary>
        public INavigation Navigation { get; } = new NavigationProxy();

        protected virtual void OnAppearing()
        {
        }
    }

    [ContentProperty("Content")]
    public class ContentPage : Page
    {
        public View Content { get; set; }
        public override IEnumerable<Element> LogicalChildren => Content == null ? base.LogicalChildren : new[] { Content };
    }

    public class MasterDetailPage : Page
    {
        public Page Master { get; set; }
        public Page Detail { get; set; }
        public bool IsPresented { get; set; }
    }

    public class NavigationPage : Page
    {
        public NavigationPage(Page root)
        {
            CurrentPage = root;
        }

        public Page CurrentPage { get; }
        public Color BarTextColor { get; set; }
        public Color BarBackgroundColor { get; set; }
    }

    public class ToolbarItem : Element
    {
        public ImageSource IconImageSource { get; set; }
        public ToolbarItemOrder Order { get; set; }
        public int Priority { get; set; }

        public event EventHandler Clicked;

        public void Activate()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
