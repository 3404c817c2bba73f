/*
 * Builds the menu pane of a master-detail layout. The constructor binds a view model holding seven
 * fixed entries, each pairing a localized title and an icon with the page type it opens. It also
 * exposes the XAML list through a public field so outside code can reach it. The close button only
 * broadcasts an "OpenCloseMenu" message through MessagingCenter and leaves opening or closing to
 * subscribers.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using futbolparaguayo.Localization;
using futbolparaguayo.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futbolparaguayo.MasterDetailNavigation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainNavPageMaster : ContentPage
    {
        /// <summary>
        /// Holds null until the constructor assigns it.
        /// </summary>
        public ListView ListView;

        public MainNavPageMaster()
        {
            InitializeComponent();

            BindingContext = new MainNavPageMasterViewModel();
            // Must follow InitializeComponent, which creates MenuItemsListView; assigned earlier,
            // ListView would stay null.
            ListView = MenuItemsListView;
        }

        void OnCloseButtonClicked(object sender, EventArgs args)
        {
            // A subscriber receives this only if it subscribes with the same EventArgs type
            // argument and the same message string.
            MessagingCenter.Send<EventArgs>(EventArgs.Empty, "OpenCloseMenu");
        }

        class MainNavPageMasterViewModel : INotifyPropertyChanged
        {
            public ObservableCollection<MainNavPageMenuItem> MenuItems { get; set; }

            public MainNavPageMasterViewModel()
            {
                // Ids 0–6 follow list order, and titles are read from AppResources once, at
                // construction.
                MenuItems = new ObservableCollection<MainNavPageMenuItem>(
                    new[]
                    {
                        new MainNavPageMenuItem () { Id = 0, Title = AppResources.Home,          Icon = "home.png", TargetType = typeof(HomePage) },
                        new MainNavPageMenuItem () { Id = 1, Title = AppResources.Positions,     Icon = "positions.png", TargetType = typeof(PositionsPage) },
                        new MainNavPageMenuItem () { Id = 2, Title = AppResources.Scorers,       Icon = "scorers.png", TargetType = typeof(ScorersPage) },
                        new MainNavPageMenuItem () { Id = 3, Title = AppResources.Round,   Icon = "scoreboard.png", TargetType = typeof(RoundPage) },
                        new MainNavPageMenuItem () { Id = 4, Title = AppResources.Country,       Icon = "country.png", TargetType = typeof(CountryPage) },
                        new MainNavPageMenuItem () { Id = 5, Title = AppResources.LatinAmerica,  Icon = "latinamerica.png", TargetType = typeof(LatinAmericaPage) },
                        new MainNavPageMenuItem () { Id = 6, Title = AppResources.Configurations,   Icon = "settings.png", TargetType = typeof(ConfigurationPage) },
                    });
            }

            public event PropertyChangedEventHandler PropertyChanged;
            void OnPropertyChanged([CallerMemberName] string propertyName = "")
            {
                // With no subscribers, raising the event would throw a NullReferenceException.
                if (PropertyChanged == null)
                    return;

                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
