/*
 * Shows a popup listing English and Spanish, sized to fit its rows and two thirds of the screen
 * width. Tapping a language stores its culture code under the "language" application property and
 * closes the popup. It then applies that culture to the platform locale service and to
 * AppResources, and replaces the main page. The close button only dismisses the popup.
 */
using System;
using System.Collections.Generic;
using futbolparaguayo.MasterDetailNavigation;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
 using futbolparaguayo.Localization;
using Rg.Plugins.Popup.Services;
using static futbolparaguayo.PopUps.LanguageSelectorPopUp;
using System.Globalization;

namespace futbolparaguayo.PopUps

{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LanguageSelectorPopUp : PopupPage
    {
        
        public class Language
        {
            public string Name { get; set; }
            public string TranslatedName { get; set; }
            public string CultureInfo { get; set; }
            /// <summary>
            /// Derived from Name, e.g. "English" gives "english.png".
            /// </summary>
            public string Icon { get { return Name.ToLower() + ".png"; }  }

            public Language(string Name, string TranslatedName, string CultureInfo)
            {
                this.Name = Name;
                this.TranslatedName = TranslatedName;
                this.CultureInfo = CultureInfo;
            }
        }
        public LanguageSelectorPopUp()
        {
            InitializeComponent();
           
            var lista = new List<Language>
            {
                new Language("English" ,AppResources.English ,"en"),

                new Language("Spanish",AppResources.Spanish,"es"),
            };
            listView.ItemsSource = lista;
            int rowHeight = 50;
            listView.RowHeight = rowHeight;
            // With two languages this is 50 * 2 = 100, so every row shows without scrolling.
            listView.HeightRequest = rowHeight * lista.Count;
            // For example, a screen width of 900 gives 600.
            FrameExtContainer.WidthRequest = App.ScreenWidth / 3 * 2;

        }

        void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
 
            if(e.Item == null)
            {
                return;
            }

            Language item = e.Item as Language;
            Console.WriteLine("El tapped es: " + item.CultureInfo);


            // The stored code is read back below to build the CultureInfo.
            Application.Current.Properties["language"] = item.CultureInfo;

            // This call is not awaited, so the culture switch runs while the popup closes.
            PopupNavigation.Instance.PopAsync();
            var ci = new CultureInfo(Application.Current.Properties["language"].ToString());
            DependencyService.Get<ILocalize>().SetLocale(ci); 
            AppResources.Culture = ci;
         

            // A new main page is built, so its pages read AppResources under the new culture.
            Application.Current.MainPage = new MainNavPage();

        }

        async void Close_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
