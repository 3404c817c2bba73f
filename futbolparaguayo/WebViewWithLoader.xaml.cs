/*
 * Shows a loading spinner in place of the web view from its first navigation until a navigation
 * finishes, and cancels navigations to URLs without "iframe".
 */
using System;
using System.Linq;

using Xamarin.Forms;

namespace futbolparaguayo
{
    public partial class WebViewWithLoader : ContentView
    {
        bool FirstTime = true;
        public WebViewWithLoader()
        {
            InitializeComponent();
            FirstTime = true;
            this.webView.Navigating += (Sender, e) => {
                // The substring check is case-sensitive.
                if (e.Url.Contains("iframe") == false)
                    e.Cancel = true;

                // The flag makes only the first navigation hide the page and show the spinner.
                if (FirstTime)
                {
                    loader.IsVisible = true;
                    loader.IsRunning = true;
                    webView.IsVisible = false;
                    FirstTime = false;
                }
            };
            this.webView.Navigated += (Sender, e) => {
                loader.IsVisible = false;
                loader.IsRunning = false;
                webView.IsVisible = true;
            };

        }
        public void SetWebView(string Url , int width , int height)
        {
            // Assigning Source starts a navigation, which runs the handlers set up in the
            // constructor.
            this.webView.Source = Url;
            this.webView.WidthRequest = width;
            this.webView.HeightRequest = height;
        }
    }
}
