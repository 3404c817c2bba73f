/*
 * Platform hook to read the current UI culture and set one.
 */
using System.Globalization;

namespace futbolparaguayo.Localization
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        void SetLocale(CultureInfo ci);
    }
}
