// Stand-in for Xamarin.Forms' Android platform: Forms.Init, and an activity that shows the application as
// text (the top popup, else the main page) and takes each line of standard input as a tap.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.OS;
using Rg.Plugins.Popup.Services;

namespace Xamarin.Forms
{
    public static class Forms
    {
        /// <summary>
        /// Unlike Xamarin.Forms' Init, which sets up the platform with the activity as its context,
        /// this stub ignores both arguments and only sets the platform name and hands every loaded
        /// assembly to DependencyService.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle)
        {
            Device.RuntimePlatform = Device.Android;
            DependencyService.Initialize(AppDomain.CurrentDomain.GetAssemblies());
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        class Line
        {
            public string Text;
            public List<string> Keys = new List<string>();
            public Action<string> Tap;
        }

        readonly HashSet<WebView> shownWebViews = new HashSet<WebView>();
        Application application;
        List<Line> lines;
        List<WebView> newWebViews;

        /// <summary>
        /// Xamarin.Forms renders the application's pages natively here; this stub only keeps the
        /// application and prints its first screen as text.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            this.application = application;
            Print();
        }

        // Android's loop: each line read is a tap on the first shown thing with that text or image file.
        public void Run()
        {
            string text;
            while ((text = Console.ReadLine()) != null)
            {
                var line = lines.FirstOrDefault(l => l.Keys.Contains(text));
                if (line == null)
                    Console.WriteLine("Not on screen: " + text);
                else
                    line.Tap?.Invoke(text);
                Print();
            }
        }

        void Print()
        {
            do
            {
                // A web view shown for the first time loads its page: no network here, so the load fails.
                foreach (var webView in newWebViews ?? new List<WebView>())
                {
                    shownWebViews.Add(webView);
                    var navigating = new WebNavigatingEventArgs(webView.Source.Url);
                    webView.SendNavigating(navigating);
                    if (!navigating.Cancel)
                        webView.SendNavigated(new WebNavigatedEventArgs(WebNavigationResult.Failure));
                }
                newWebViews = new List<WebView>();
                lines = new List<Line>();
                ShowPage(PopupNavigation.Instance.PopupStack.LastOrDefault() ?? application.MainPage);
            }
            while (newWebViews.Count > 0);
            Console.WriteLine("----------------");
            foreach (var line in lines)
                Console.WriteLine(line.Text);
        }

        void ShowPage(Page page)
        {
            // A master-detail page shows its master while it is presented, a navigation page its current page.
            while (true)
            {
                if (page is MasterDetailPage masterDetail)
                    page = masterDetail.IsPresented ? masterDetail.Master : masterDetail.Detail;
                else if (page is NavigationPage navigation)
                    page = navigation.CurrentPage;
                else
                    break;
            }
            if (!string.IsNullOrEmpty(page.Title))
                Add(lines, "== " + page.Title + " ==", null);
            foreach (var item in page.ToolbarItems)
                Add(lines, "[" + item.IconImageSource.File + "]", _ => item.Activate(), item.IconImageSource.File);
            Show(page, null, lines);
        }

        static void Add(List<Line> into, string text, Action<string> tap, params string[] keys)
        {
            into.Add(new Line { Text = text, Tap = tap, Keys = keys.Where(k => k != null).ToList() });
        }

        // One line for each visible view; a tap on it goes to the nearest tap gesture recognizer above it.
        void Show(Element element, Action<string> tap, List<Line> into)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            if (element is View view && view.GestureRecognizers.Count > 0)
                tap = _ => view.GestureRecognizers[0].SendTapped(view);
            switch (element)
            {
                case Label label:
                    Add(into, label.Text, tap, label.Text);
                    return;
                case Editor editor:
                    Add(into, editor.Text, tap, editor.Text);
                    return;
                case Button button:
                    var text = button.Text ?? button.ImageSource?.File;
                    Add(into, "[" + text + "]", _ => button.SendClicked(), text);
                    return;
                case Image image:
                    Add(into, "(" + image.Source?.File + ")", tap, image.Source?.File);
                    return;
                case WebView webView:
                    if (!shownWebViews.Contains(webView))
                        newWebViews.Add(webView);
                    Add(into, "web " + webView.WidthRequest + "x" + webView.HeightRequest + " " + webView.Source?.Url, tap);
                    return;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning)
                        Add(into, "(loading)", tap);
                    return;
                case Picker picker:
                    Add(into, "Picker: " + (picker.SelectedIndex < 0 ? "" : picker.Items[picker.SelectedIndex]),
                        key => picker.SelectedIndex = picker.Items.IndexOf(key), picker.Items.ToArray());
                    return;
                case ListView listView:
                    if (listView.Header is View header)
                        Show(header, tap, into);
                    foreach (var item in listView.ItemsSource ?? new object[0])
                    {
                        var cell = (ViewCell)listView.ItemTemplate.CreateContent();
                        cell.BindingContext = item;
                        var row = new List<Line>();
                        Show(cell.View, null, row);
                        Add(into, "  " + string.Join(" ", row.Select(l => l.Text)), _ => listView.NotifyRowTapped(item), row.SelectMany(l => l.Keys).ToArray());
                    }
                    return;
            }
            if (element.GetType().Assembly != typeof(Element).Assembly && !element.LogicalChildren.Any())
            {
                // A custom view, such as an ad banner: its type and its own properties.
                var properties = element.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                Add(into, element.GetType().Name + " " + string.Join(" ", properties.Select(p => p.GetValue(element))), tap);
            }
            foreach (var child in element.LogicalChildren)
                Show(child, tap, into);
        }
    }
}
