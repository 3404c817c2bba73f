/*
 * Tests the competition pages' fctables widgets by size and kind, the Round page following the
 * time zone chosen in Settings, and the Settings page's time zone picker, version, share and rate
 * actions.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Xunit;

namespace futbolparaguayo.Tests
{
    public class PageTests
    {
        static string[] WebViews(string screen)
        {
            return Regex.Matches(screen, @"^web (\d+x\d+) (\S+)", RegexOptions.Multiline)
                .Select(m => m.Groups[1].Value + " " + Regex.Match(m.Groups[2].Value, @"fctables\.com/([^/]+/)").Groups[1].Value
                    + Regex.Match(m.Groups[2].Value, @"type=([a-z-]+)").Groups[1].Value).ToArray();
        }

        /// <summary>
        /// Widgets are listed in screen order, so a page that shows the same table twice lists it
        /// twice.
        /// </summary>
        [Theory]
        [InlineData("Positions", "320x347 paraguay/table", "320x347 paraguay/table", "320x447 paraguay/table")]
        [InlineData("Scorers", "320x400 paraguay/top-scorers")]
        [InlineData("National team", "320x296 worldcupqualificationsouthamerica/table", "320x360 worldcupqualificationsouthamerica/top-scorers", "320x360 worldcupqualificationsouthamerica/league-scores")]
        [InlineData("Latin America", "320x360 copa-libertadores/league-scores", "320x360 copasudamericana/league-scores")]
        public void CompetitionPagesShowTheirWidgets(string entry, params string[] widgets)
        {
            var screen = Phone.Screen(Phone.Start("burger.png", entry));

            Assert.Equal(widgets, WebViews(screen));
            if (entry == "Latin America")
            {
                Assert.Contains("Copa Libertadores Live", screen);
                Assert.Contains("Copa Sudamericana Live", screen);
            }
        }

        [Fact]
        public void RoundUsesTheTimeZoneChosenInTheSettings()
        {
            var screen = Phone.Screen(Phone.Start("burger.png", "Round"));
            // The Round page shows two 320x440 widgets, and each carries the time zone as a query
            // parameter.
            var urls = Regex.Matches(screen, @"^web 320x440 (\S+)", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(2, urls.Count);
            Assert.All(urls, url => Assert.Contains("&timezone=America/Asuncion&", url));

            // The Settings picker takes the tapped item's text as its choice, here Asia/Tokyo, and
            // then the menu leads back to Round.
            screen = Phone.Screen(Phone.Start("burger.png", "Settings", "Asia/Tokyo", "burger.png", "Round"));
            urls = Regex.Matches(screen, @"^web 320x440 (\S+)", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(2, urls.Count);
            Assert.All(urls, url => Assert.Contains("&timezone=Asia/Tokyo&", url));
        }

        [Fact]
        public void SettingsSaveTheTimeZoneShowVersionAndShareAndRateTheApp()
        {
            var output = Phone.Start("burger.png", "Settings", "America/Lima", "Share app", "Rate app", "English");

            // screens[3] is Settings before the pick (after home and the menu), and screens[4]
            // comes right after the pick.
            var screens = output.Split("----------------");
            Assert.Contains("Picker: America/Asuncion", screens[3]);
            Assert.Contains("Picker: America/Lima", screens[4]);
            Assert.Equal("America/Lima", Application.Current.Properties["timezone"]);
            // The stored index is the picked item's place in the picker's list.
            Assert.Equal(79, Application.Current.Properties["timezoneindex"]);
            // The version and build come from the Android head's assembly version.
            Assert.Contains("Version: 1.0 Build: 1", screens[3]);
            Assert.Contains("Share: Follow Paraguayan football with this app https://play.google.com/store/apps/details?id=com.futbolparaguayo", output);
            Assert.Matches(@"Open: market://details/?\?id=com\.futbolparaguayo", output);
            // The final "English" tap opens the language popup from Settings, which lists Spanish.
            Assert.Contains("  (spanish.png) Spanish", screens.Last());
        }
    }
}
