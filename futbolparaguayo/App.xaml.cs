/*
 * Shared application: its constructor gives a first start the America/Asuncion time zone and opens
 * the master-detail menu page, and static fields hold screen width and ad state.
 */
using futbolparaguayo.Admob;
using futbolparaguayo.MasterDetailNavigation;
using Xamarin.Forms;

namespace futbolparaguayo
{
    public partial class App : Application
    {
        public static double ScreenWidth;
        public static int WebViewWidth = 320; // the width the fctables.com widgets are made for
        public static IAdInterstitial adInterstitial;
        /// <summary>
        /// The tests expect the interstitial on the fifth menu pick, with this counter back at 0.
        /// </summary>
        public static int AdCounter;
        public static int PagesLoadedTillShowAd = 5;

        public App()
        {
            InitializeComponent();

            if (!Properties.ContainsKey("timezone"))
            {
                Properties["timezone"] = "America/Asuncion";
                Properties["timezoneindex"] = 141; // its index in ConfigurationPage's list
            }

            MainPage = new MainNavPage();
        }
    }
}
