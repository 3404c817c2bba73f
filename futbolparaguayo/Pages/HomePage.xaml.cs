/*
 * Builds the home screen by choosing a display language from the saved "language" property or,
 * failing that, the device culture's two-letter code, then showing its icon and translated name
 * and filling the competitions list. The stats buttons build a titled page and send it through
 * MessagingCenter as "HomeButtonClicked", so a subscriber handles the navigation. The language
 * button opens a picker popup instead.
 */
using Rg.Plugins.Popup.Extensions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using futbolparaguayo.Localization;
using futbolparaguayo.PopUps;

namespace futbolparaguayo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ToolbarPage
    {
        public HomePage()
        {
            InitializeComponent();

            string language;
            // A saved choice takes precedence over the device culture.
            if (Application.Current.Properties.ContainsKey("language"))
                language = TranslateExtension.GetLanguageFromInitials(Application.Current.Properties["language"].ToString());
            else
                language = TranslateExtension.GetLanguageFromInitials(DependencyService.Get<ILocalize>().GetCurrentCultureInfo().TwoLetterISOLanguageName);

            // The icon file name is the lowercased language plus ".png", so each language needs a
            // matching image asset.
            languageIcon.Source = language.ToLower() + ".png";
            languageText.Text = TranslateExtension.ProvideValue(language);

            string[] competitions = new[] { AppResources.PrimeraDivision, AppResources.SegundaDivision, AppResources.Libertadores, AppResources.Sudamericana, AppResources.Country };
            competitionsListView.ItemsSource = competitions;
            // Five competitions give a fixed height of 150 pixels.
            competitionsListView.HeightRequest = competitions.Length * 30; // 30 pixels per row.
        }

        async void Handle_Language_Clicked(object sender, EventArgs e)
        {
            var languagePage = new LanguageSelectorPopUp();
            await Navigation.PushPopupAsync(languagePage);
        }

        void Handle_Positions_Clicked(object sender, EventArgs e)
        {
            var pp = new PositionsPage();
            pp.Title = AppResources.Positions;
            // The cast requires Application.Current to be App, and subscribers must match this
            // sender type and message name.
            MessagingCenter.Send<App, Page>((App)Application.Current, "HomeButtonClicked", pp);
        }

        void Handle_Scorers_Clicked(object sender, EventArgs e)
        {
            var pp = new ScorersPage();
            pp.Title = AppResources.Scorers;
            MessagingCenter.Send<App, Page>((App)Application.Current, "HomeButtonClicked", pp);
        }

        void Handle_Round_Clicked(object sender, EventArgs e)
        {
            var rp = new RoundPage();
            rp.Title = AppResources.Round;
            MessagingCenter.Send<App, Page>((App)Application.Current, "HomeButtonClicked", rp);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
