/*
 * A platform implements this to show an interstitial ad, returning a bool.
 */
namespace futbolparaguayo.Admob
{
    public interface IAdInterstitial
    {
        bool ShowAd();
    }
}
