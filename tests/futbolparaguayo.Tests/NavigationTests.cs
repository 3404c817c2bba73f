/*
 * Tests navigation on the simulated phone: the Home start with the default time zone, the
 * seven-entry menu opened by the burger icon, pages opened from the menu and from Home's buttons,
 * and the interstitial after enough picks.
 */
using System.Linq;
using System.Text.RegularExpressions;
using futbolparaguayo.MasterDetailNavigation;
using futbolparaguayo.Pages;
using Xamarin.Forms;
using Xunit;

namespace futbolparaguayo.Tests
{
    public class NavigationTests
    {
        [Fact]
        public void StartShowsHomeInTheMenuPageWithTheTimeZoneDefaults()
        {
            var screen = Phone.Screen(Phone.Start());

            Assert.IsType<HomePage>(Phone.Detail);
            Assert.False(Phone.MainNavPage.IsPresented);
            Assert.Equal("America/Asuncion", Application.Current.Properties["timezone"]);
            Assert.Equal(141, Application.Current.Properties["timezoneindex"]);
            Assert.Contains("== Fútbol Paraguayo ==", screen);
            Assert.Contains("(english.png)\nEnglish\n", screen.Replace("\r", ""));
        }

        [Fact]
        public void MenuListsSevenEntriesAndAPickOpensItsPageAndClosesTheMenu()
        {
            // The burger opens the menu, then "Latin America" picks that entry.
            var output = Phone.Start("burger.png", "Latin America");

            // Cutting the output at its last separator leaves the screen before the last tap,
            // which here is the open menu.
            var menu = Phone.Screen(output.Substring(0, output.LastIndexOf("----------------")));
            // Menu rows print as two spaces, the icon in parentheses and the title, such as "
            // (home.png) Home".
            Assert.Equal(new[] { "Home", "Positions", "Scorers", "Round", "National team", "Latin America", "Settings" },
                Regex.Matches(menu, @"^  \(\S+\.png\) (.+)$", RegexOptions.Multiline).Select(m => m.Groups[1].Value.Trim()));
            Assert.IsType<LatinAmericaPage>(Phone.Detail);
            Assert.Equal("Latin America", Phone.Detail.Title);
            Assert.False(Phone.MainNavPage.IsPresented);
            Assert.Null(((MainNavPageMaster)Phone.MainNavPage.Master).ListView.SelectedItem);
            Assert.Contains("== Latin America ==", Phone.Screen(output));
        }

        [Fact]
        public void InterstitialShowsOnceTheCounterReachesTheLimitAndTheCounterStartsAgain()
        {
            // Only picks count, not the selection cleared after each one.
            var picks = new[] { "burger.png", "Positions", "burger.png", "Scorers", "burger.png", "Round", "burger.png", "Home" };
            // Four picks, Positions through Home, stay below the limit of five, so no ad shows.
            var output = Phone.Start(picks);
            Assert.DoesNotContain("Interstitial ad shown", output);

            // A fifth pick reaches the limit: exactly one ad shows, the counter is back at 0, and
            // the picked page still opens.
            output = Phone.Start(picks.Concat(new[] { "burger.png", "Latin America" }).ToArray());
            Assert.Single(Regex.Matches(output, "Interstitial ad shown"));
            Assert.Equal(0, App.AdCounter);
            Assert.IsType<LatinAmericaPage>(Phone.Detail);
        }

        [Fact]
        public void BurgerOpensTheMenuAndCloseClosesIt()
        {
            // Tapping the burger icon presents the master, titled "Menu".
            var output = Phone.Start("burger.png");
            Assert.True(Phone.MainNavPage.IsPresented);
            Assert.Contains("== Menu ==", Phone.Screen(output));

            // close.png on the menu hides it again, and Home's title returns.
            output = Phone.Start("burger.png", "close.png");
            Assert.False(Phone.MainNavPage.IsPresented);
            Assert.Contains("== Fútbol Paraguayo ==", Phone.Screen(output));
        }

        [Theory]
        [InlineData("Positions", typeof(PositionsPage))]
        [InlineData("Scorers", typeof(ScorersPage))]
        [InlineData("Round", typeof(RoundPage))]
        public void HomeShowsTheCompetitionsAndItsButtonsOpenTheirPages(string button, System.Type page)
        {
            var output = Phone.Start(button);

            // Home's screen is the one before the button tap, and each competition appears on its
            // own indented line.
            var home = Phone.Screen(output.Substring(0, output.LastIndexOf("----------------")));
            foreach (var competition in new[] { "Primera División", "División Intermedia", "Copa Libertadores", "Copa Sudamericana", "National team" })
                Assert.Contains("  " + competition + "\n", home.Replace("\r", ""));
            Assert.IsType(page, Phone.Detail);
            Assert.Equal(button, Phone.Detail.Title);
        }
    }
}
