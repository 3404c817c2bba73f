/*
 * Drives a WebViewWithLoader's events by hand: the first load hides the web view behind a running
 * loader until the load ends, and later navigations away from the widget are cancelled.
 */
using Xamarin.Forms;
using Xunit;

namespace futbolparaguayo.Tests
{
    public class WebViewWithLoaderTests
    {
        [Fact]
        public void TheFirstLoadShowsTheLoaderUntilItEndsAndPagesOutsideTheWidgetsAreCancelled()
        {
            var view = new WebViewWithLoader();
            var webView = (WebView)view.FindByName("webView");
            var loader = (ActivityIndicator)view.FindByName("loader");
            view.SetWebView("https://www.fctables.com/copasudamericana/iframe/?type=league-scores", 320, 360);
            // SetWebView sizes the web view to the given width and height.
            Assert.Equal(320, webView.WidthRequest);
            Assert.Equal(360, webView.HeightRequest);

            var navigating = new WebNavigatingEventArgs(webView.Source.Url);
            webView.SendNavigating(navigating);
            Assert.False(navigating.Cancel);
            Assert.True(loader.IsVisible && loader.IsRunning);
            Assert.False(webView.IsVisible);

            // The Android stub ends every first load with Failure, and even that hides the loader
            // and shows the page.
            webView.SendNavigated(new WebNavigatedEventArgs(WebNavigationResult.Failure));
            Assert.False(loader.IsVisible || loader.IsRunning);
            Assert.True(webView.IsVisible);

            // A link out of the widget is cancelled, and the loader shows only the first time.
            navigating = new WebNavigatingEventArgs("https://www.fctables.com/teams/olimpia-178938/");
            webView.SendNavigating(navigating);
            Assert.True(navigating.Cancel);
            Assert.True(webView.IsVisible);
            Assert.False(loader.IsVisible);
        }
    }
}
