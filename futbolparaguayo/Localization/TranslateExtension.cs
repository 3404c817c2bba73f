/*
 * Looks up localized text in AppResources for AppResources.Culture, either from XAML through the
 * markup extension or from code through the static ProvideValue; a key without an entry shows as
 * itself.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futbolparaguayo.Localization
{
    // {i18n:Translate Key} in XAML: the text of that key in the current language.
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(Text);
        }

        public static string ProvideValue(string text)
        {
            return AppResources.ResourceManager.GetString(text, AppResources.Culture) ?? text;
        }

        public static string GetLanguageFromInitials(string initials)
        {
            // Only "es" gives Spanish; any other code, such as "gn", gives English.
            if (initials == "es")
                return "Spanish";
            return "English";
        }
    }
}
