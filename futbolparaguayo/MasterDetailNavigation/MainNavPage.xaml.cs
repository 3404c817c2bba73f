/*
 * Runs the app's side-menu shell: picking a menu entry builds that entry's page into a new
 * navigation stack shown as the detail and closes the menu. Along the way it counts page loads and
 * tries an interstitial ad once enough have passed. Other code can replace the detail or toggle
 * the menu through messaging-center messages.
 */
using futbolparaguayo.Admob;
using futbolparaguayo.MasterDetailNavigation;
using futbolparaguayo.Pages;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futbolparaguayo.MasterDetailNavigation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainNavPage : MasterDetailPage
    {
        public MainNavPage()
        {
            InitializeComponent();

            // Adquisición del anuncio interestitial de Admob
            App.adInterstitial = DependencyService.Get<IAdInterstitial>();

            MasterPage.ListView.ItemSelected += ListView_ItemSelected;

            MessagingCenter.Subscribe<App, Page>((App)Application.Current, "HomeButtonClicked", (sender, value) =>
            {
                Detail = new NavigationPage(value)
                {
                    BarTextColor = Color.White,
                    BarBackgroundColor = (Color)Application.Current.Resources["MainColor"]
                };
            });

            MessagingCenter.Subscribe<EventArgs>(this, "OpenCloseMenu", (args) =>
            {
                IsPresented = !IsPresented;
            });

            // Starting at 1 means, with a limit of 3, the ad is tried on the third selection.
            App.AdCounter = 1;
        }

        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection below raises this event again with null, so such calls must
            // not count as page loads.
            if (e.SelectedItem == null)
                return;

            // Control para mostrar el anuncio cada cierto número de páginas cargadas
            if (App.AdCounter < App.PagesLoadedTillShowAd)
            {
                App.AdCounter += 1;
            }
            else
            {
                // A failed ad keeps the counter, so it is retried on the next selection.
                if (App.adInterstitial.ShowAd())
                {
                    App.AdCounter = 0;
                }
            }

            var item = e.SelectedItem as MainNavPageMenuItem;

            if (item == null)
                return;

            // The target type must have a parameterless constructor and derive from Page, or this
            // throws.
            var page = (Page)Activator.CreateInstance(item.TargetType);
            page.Title = item.Title;

            Detail = new NavigationPage(page)
            {
                BarTextColor = Color.White,
                BarBackgroundColor = (Color)Application.Current.Resources["MainColor"]
            };

            IsPresented = false;

            // Clearing the selection lets the same entry be picked again.
            MasterPage.ListView.SelectedItem = null;
        }
    }
}
