// Stand-in for AdMob's interstitial ad, which needs Google's ad service: it says that an ad shows.
using System;
using futbolparaguayo.Admob;

[assembly: Xamarin.Forms.Dependency(typeof(futbolparaguayo.Droid.AdInterstitial))]

namespace futbolparaguayo.Droid
{
    public class AdInterstitial : IAdInterstitial
    {
        /// <summary>
        /// Always reports success, so MainNavPage resets its ad counter to zero whenever the limit
        /// is reached.
        /// </summary>
        public bool ShowAd()
        {
            Console.WriteLine("Interstitial ad shown");
            return true;
        }
    }
}
