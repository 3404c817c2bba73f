/*
 * Shows two live-score panels on one page, each a localized heading joined to the live label plus
 * an embedded web view that loads an fctables iframe URL at the app-wide width. Everything is set
 * up once in the constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futbolparaguayo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LatinAmericaPage : ToolbarPage
    {
        public LatinAmericaPage()
        {
            // InitializeComponent must run first, so that the XAML-declared labels and views exist
            // before their text and sources are assigned.
            InitializeComponent();
            
            LibertadoresLabel.Text = Localization.AppResources.Libertadores + " " + Localization.AppResources.EnVivo;
            // The query string fixes language, time zone, size and colours; its height=360 matches
            // the 360 passed to SetWebView below.
            string tableURL = "https://www.fctables.com/copa-libertadores/iframe/?type=league-scores&lang_id=4&country=8&stage=&team=&timezone=America/Santiago&time=24&width=320&height=360&font=Verdana&fs=12&lh=22&bg=fccaca&fc=333333&logo=0&tlink=0&scoreb=f4454f&scorefc=FFFFFF&sgdcoreb=8f8d8d&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=cc0001&hfc=FFFFFF";
            Libertadores.SetWebView(tableURL, App.WebViewWidth, 360);
            SudamericanaLabel.Text = Localization.AppResources.Sudamericana + " " + Localization.AppResources.EnVivo;
            // This URL differs from the first only in its competition path and country value.
            tableURL = "https://www.fctables.com/copasudamericana/iframe/?type=league-scores&lang_id=4&country=212&stage=&team=&timezone=America/Santiago&time=24&width=320&height=360&font=Verdana&fs=12&lh=22&bg=fccaca&fc=333333&logo=0&tlink=0&scoreb=f4454f&scorefc=FFFFFF&sgdcoreb=8f8d8d&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=cc0001&hfc=FFFFFF";
            Sudamericana.SetWebView(tableURL, App.WebViewWidth, 360);
    }
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
