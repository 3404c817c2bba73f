/*
 * Tests choosing the app's language through the popup opened from the language shown on Home,
 * closing that popup unchanged, and Home following the phone's language when none is chosen.
 */
using System.Globalization;
using System.Linq;
using futbolparaguayo.Localization;
using futbolparaguayo.PopUps;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace futbolparaguayo.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void ChoosingSpanishRebuildsTheAppInSpanishAndEnglishBringsItBack()
        {
            var output = Phone.Start("English", "Spanish", "burger.png");

            Assert.Equal("es", Application.Current.Properties["language"]);
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Assert.Equal("es", AppResources.Culture.Name);
            Assert.Equal("es", CultureInfo.CurrentUICulture.Name);
            // screens[0] is what prints before the first screen, so screens[2] follows the
            // "English" tap (the popup), screens[3] the "Spanish" tap and screens[4] the burger
            // tap.
            var screens = output.Split("----------------");
            Assert.Contains("  (spanish.png) Spanish", screens[2]);
            Assert.Contains("(spanish.png)\nEspañol\n", screens[3].Replace("\r", ""));
            Assert.Contains("== Fútbol Paraguayo ==", screens[3]);
            Assert.Contains("Elegir idioma", screens[3]);
            Assert.Contains("  (home.png) Inicio", screens[4]);
            Assert.Contains("== Menú ==", screens[4]);

            // After Spanish is chosen, Home shows Español and the popup lists Inglés, so these
            // taps bring English back.
            output = Phone.Start("English", "Spanish", "Español", "Inglés");
            Assert.Equal("en", Application.Current.Properties["language"]);
            Assert.Contains("(english.png)\nEnglish\n", Phone.Screen(output).Replace("\r", ""));
            Assert.Contains("Choose language", Phone.Screen(output));
        }

        [Fact]
        public void CloseAndATapWithoutAnItemLeaveTheLanguageAsItIs()
        {
            Phone.Start("English");
            var popup = (LanguageSelectorPopUp)PopupNavigation.Instance.PopupStack.Single();

            ((ListView)popup.FindByName("listView")).NotifyRowTapped(null);
            // A row tap without an item left the same popup open.
            Assert.Same(popup, PopupNavigation.Instance.PopupStack.Single());

            // Phone.StartIn pops every popup first, so this run opens a fresh popup and then
            // closes it.
            var output = Phone.Start("English", "Close");
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Assert.False(Application.Current.Properties.ContainsKey("language"));
            // Nothing was chosen, so AppResources keeps no culture of its own.
            Assert.Null(AppResources.Culture);
            Assert.Contains("== Fútbol Paraguayo ==", Phone.Screen(output));
        }

        [Fact]
        public void WithoutAChosenLanguageHomeShowsThePhoneLanguage()
        {
            // With no language stored, resources follow the phone's UI culture, and es-PY falls
            // back to the Spanish texts.
            var screen = Phone.Screen(Phone.StartIn(new CultureInfo("es-PY"))).Replace("\r", "");

            Assert.Contains("(spanish.png)\nEspañol\n", screen);
            Assert.Contains("Elegir idioma", screen);
        }

        [Theory]
        [InlineData("en", "English")]
        [InlineData("es", "Spanish")]
        [InlineData("gn", "English")]
        public void LanguageFromInitials(string initials, string language)
        {
            Assert.Equal(language, TranslateExtension.GetLanguageFromInitials(initials));
        }
    }
}
