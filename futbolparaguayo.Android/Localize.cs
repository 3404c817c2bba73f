/*
 * Android's ILocalize, registered with Xamarin.Forms' DependencyService: it reports the current UI
 * culture and sets a chosen culture as both the thread's formatting and UI culture.
 */
using System.Globalization;
using System.Threading;
using futbolparaguayo.Localization;

[assembly: Xamarin.Forms.Dependency(typeof(futbolparaguayo.Droid.Localize))]

namespace futbolparaguayo.Droid
{
    public class Localize : ILocalize
    {
        public CultureInfo GetCurrentCultureInfo()
        {
            return CultureInfo.CurrentUICulture;
        }

        public void SetLocale(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }
    }
}
