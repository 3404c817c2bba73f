using System;
using System.Globalization;
using System.IO;
using System.Linq;
using futbolparaguayo.Droid;
using futbolparaguayo.Localization;
using futbolparaguayo.MasterDetailNavigation;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

// The tests share Application.Current, the console and the popup stack: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace futbolparaguayo.Tests
{
    // Starts the app as a fresh process would (the head's Main), with taps on standard input.
    static class Phone
    {
        public static string Start(params string[] taps)
        {
            return StartIn(CultureInfo.InvariantCulture, taps);
        }

        // The same on a phone set to this language.
        public static string StartIn(CultureInfo phone, params string[] taps)
        {
            // A previous test may have left a culture here; null makes resource lookups follow the
            // phone's UI culture set below.
            AppResources.Culture = null;
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = phone;
            // Popups left open by an earlier test would otherwise sit above the new app's pages.
            while (PopupNavigation.Instance.PopupStack.Count > 0)
                PopupNavigation.Instance.PopAsync();
            var output = new StringWriter();
            Console.SetOut(output);
            // The trailing newline lets the last tap be read as a complete line.
            Console.SetIn(new StringReader(string.Join("\n", taps) + "\n"));
            MainActivity.Main();
            return output.ToString();
        }

        // The last screen printed.
        public static string Screen(string output)
        {
            // With no separator in the output, the whole output is returned.
            return output.Split("----------------").Last();
        }

        public static MainNavPage MainNavPage => (MainNavPage)Application.Current.MainPage;

        public static Page Detail => ((NavigationPage)MainNavPage.Detail).CurrentPage;
    }
}
