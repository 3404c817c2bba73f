using Xamarin.Forms;

namespace futbolparaguayo.Admob
{
    // An AdMob banner; the platform's renderer fills it with an ad of this size.
    public class AdBanner : View
    {
        public enum Sizes
        {
            MediumRectangle,
            SmartBannerPortrait
        }

        /// <summary>
        /// Defaults to MediumRectangle, the enum's first value, when no size is set.
        /// </summary>
        public Sizes Size { get; set; }
    }
}
