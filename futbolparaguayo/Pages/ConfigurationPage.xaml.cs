/*
 * Builds a settings screen. The time-zone picker is restored from the app's saved properties, and
 * each new choice is saved back. The page also shows the version and build numbers from a platform
 * service, and shows the current language from the saved setting or, failing that, the device
 * culture. The buttons open a language popup, share the app link or open the rating link, using
 * the Android link on Android and the iOS link elsewhere.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futbolparaguayo.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ConfigurationPage : ToolbarPage
	{
		public ConfigurationPage()
		{
			InitializeComponent();

			// This handler is attached before the saved index is restored below, so the restore
			// also fires it and re-saves the same values; index -1 means nothing is selected and
			// is skipped.
			TimeZonePicker.SelectedIndexChanged += (sender, e) =>
			{
				Picker picker = (Picker)sender;
				int selectedIndex = picker.SelectedIndex;

				if (selectedIndex != -1)
				{
					Application.Current.Properties["timezone"] = picker.Items[selectedIndex];
					Application.Current.Properties["timezoneindex"] = selectedIndex;

				}
			};
			// The saved "timezoneindex" must already exist and hold an int, or this cast throws.
			TimeZonePicker.SelectedIndex = (int)Application.Current.Properties["timezoneindex"];

			VersionAndBuildNumber.Text = "Version: " + DependencyService.Get<IAppVersionAndBuild>().GetVersionNumber()
				   + " Build: " + DependencyService.Get<IAppVersionAndBuild>().GetBuildNumber();


			string language;
			if (Application.Current.Properties.ContainsKey("language"))
			{
				language = Localization.TranslateExtension.GetLanguageFromInitials(Application.Current.Properties["language"].ToString());

			}
			else
			{
				language = Localization.TranslateExtension.GetLanguageFromInitials(DependencyService.Get<Localization.ILocalize>().GetCurrentCultureInfo().TwoLetterISOLanguageName);
			}

			// The icon file name is the language name in lowercase plus ".png".
			languageIcon.Source = language.ToLower() + ".png";
			languageText.Text = Localization.TranslateExtension.ProvideValue(language);


		}


		async void Handle_Language_Clicked(object sender, System.EventArgs e)
		{
			var popUp = new PopUps.LanguageSelectorPopUp();
			await this.Navigation.PushPopupAsync(popUp);



		}

		async void Handle_Shared_Clicked(object sender, System.EventArgs e)
		{
			string link = Localization.AppResources.IOSAppLink;
			if (Device.RuntimePlatform == Device.Android)
			{

				link = Localization.AppResources.AndroidAppLink;
			}

			await Share.RequestAsync(new ShareTextRequest
			{
				Uri = link,
				Title = Localization.AppResources.ShareText
			});

		}

		void Handle_Rated_Clicked(object sender, System.EventArgs e)
		{
			string link = Localization.AppResources.IOSRateAppLink;
			if (Device.RuntimePlatform == Device.Android)
			{

				link = Localization.AppResources.AndroidRateAppLink;
			}
			Device.OpenUri(new Uri(link));

		}





	}
}
